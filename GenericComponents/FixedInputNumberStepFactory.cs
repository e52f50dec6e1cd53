/*
 * Exposes the fixed-number step as an IStepFactory and stores its value as XML. Instantiating a
 * prototype builds the step with the configured number and declares one double output, "Output
 * Value", bound to the step's getter. Serialize and Deserialize use the same prototype type, so
 * the value is restored when it is loaded.
 */
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using System.ComponentModel.Composition;

namespace GenericComponents
{
    /// <summary>
    /// The MEF export lets composition list this factory among the available step types.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class FixedInputNumberStepFactory : IStepFactory
    {
        #region IStepFactory

        public string Description => FixedInputNumberStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new FixedInputNumberStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var returnStep = new XmlSerializer(typeof (FixedInputNumberStepPrototype));
            // Gives null, rather than throwing, when the root object is not a
            // FixedInputNumberStepPrototype.
            return returnStep.Deserialize(dataStream) as FixedInputNumberStepPrototype;
        }

        #endregion

        public class FixedInputNumberStepPrototype : IStepPrototype
        {
            [DisplayName(@"Fixed Value")]
            public double FixedValue { get; set; }

            public override string ToString()
            {
                return FixedInputNumberStep.StepDescription;
            }

            public FixedInputNumberStepPrototype()
            {
                // Elements missing from a loaded file leave the value at this default of 0.
                FixedValue = 0;
            }

            #region IStepPrototype

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The configured double is passed in at instantiation, so later edits to the
                // prototype do not affect this step.
                var returnStep = new FixedInputNumberStep(FixedValue);

                // Declare the output delegates
                visitor.DeclareDoubleOutput(returnStep.GetOutput, "Output Value");
              
                return returnStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(FixedInputNumberStepPrototype));
                // Writes only the public FixedValue property.
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
