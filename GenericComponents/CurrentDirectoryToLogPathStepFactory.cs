/*
 * Exposes CurrentDirectoryToLogPathStep to a MEF composition as an IStepFactory. Its prototype has
 * no settings, so it serializes as an empty XML element and every instance behaves the same.
 * Instantiate registers the step's single getter twice, as the main string output and as the log
 * base path output, so both return the same value once the step has run.
 */
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof (IStepFactory))]
    public class CurrentDirectoryToLogPathStepFactory : IStepFactory
    {
        public string Description
        {
            get { return CurrentDirectoryToLogPathStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new CurrentDirectoryToLogPathStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(CurrentDirectoryToLogPathStepPrototype));
            var res = xmlSerializer.Deserialize(dataStream) as CurrentDirectoryToLogPathStepPrototype;
            return res;
        }

        /// <summary>
        /// XmlSerializer uses the implicit public parameterless constructor, since no other
        /// constructor is declared.
        /// </summary>
        public class CurrentDirectoryToLogPathStepPrototype : IStepPrototype
        {
            public override string ToString()
            {
                return CurrentDirectoryToLogPathStep.StepDescription;
            }

            #region Instantiation

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CurrentDirectoryToLogPathStep();
                // Both registrations share one delegate, so the two outputs can never disagree.
                visitor.DeclareStringOutput(step.GetOutputLogPath, "Log path", isMainOutput: true);
                visitor.DeclareLogBasePathOutput(step.GetOutputLogPath);
                return step;
            }

            #endregion

            #region Serialization

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(CurrentDirectoryToLogPathStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
