/*
 * Exposes CompareTextFromInputStep to a MEF composition as an IStepFactory and keeps its passing
 * rule in a nested prototype that round-trips through XML. A new prototype uses
 * PassingValues.None, so by default the step never fails and only reports equality. Instantiate
 * declares two string inputs, passes the rule and Simulation to the step and registers its
 * equality getter as the main bool output.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof (IStepFactory))]
    public class CompareTextFromInputStepFactory : IStepFactory
    {
        public string Description
        {
            get { return CompareTextFromInputStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new CompareTextFromInputStepPrototype();
        }

        /// <summary>
        /// Reads the XML written by Serialize; a stream with a different root element makes
        /// XmlSerializer throw rather than return null.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(CompareTextFromInputStepPrototype));
            var res = xmlSerializer.Deserialize(dataStream) as CompareTextFromInputStepPrototype;
            return res;
        }

        public class CompareTextFromInputStepPrototype : IStepPrototype
        {
            #region Members and construction

            private bool _simulation;
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            private PassingValues _passingResult;
            [DisplayName("Passing result")]
            public PassingValues PassingResult
            {
                get { return _passingResult; }
                set { _passingResult = value; }

            }
            #endregion

            public override string ToString()
            {
                return CompareTextFromInputStep.StepDescription;
            }

            public CompareTextFromInputStepPrototype()
            {
                PassingResult = PassingValues.None;
            }

            #region Instantiation

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CompareTextFromInputStep(
                    visitor.DeclareStringInput("Value 1 to compare"),
                    visitor.DeclareStringInput("Value 2 to compare"),
                    PassingResult,
                    Simulation);

                // The delegate is read after Execute has run; read earlier, it returns false.
                visitor.DeclareBoolOutput(step.GetOutputAreEqual, "Are values equal", isMainOutput: true);
                return step;
            }

            #endregion

            #region Serialization

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(CompareTextFromInputStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
              #endregion
    }
}
