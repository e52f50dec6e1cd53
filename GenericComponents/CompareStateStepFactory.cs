/*
 * Exposes CompareStateStep to a MEF composition as an IStepFactory and keeps its settings in a
 * nested prototype serialized as XML. A new prototype expects true, so by default the step fails
 * on a false input. Instantiate declares a single bool input and passes the current PassingValue
 * and Simulation to the step, which declares no outputs.
 */
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Composition;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof (IStepFactory))]
    public class CompareStateStepFactory : IStepFactory
    {
        public string Description
        {
            get
            {
                return CompareStateStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new CompareStateStepPrototype();
        }

        /// <summary>
        /// Rebuilds a prototype from XML written by its Serialize; elements missing from the XML
        /// keep the values set by the constructor, such as PassingValue true.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(CompareStateStepPrototype));
            var res = xmlSerializer.Deserialize(dataStream) as CompareStateStepPrototype;
            return res;
        }

        public class CompareStateStepPrototype : IStepPrototype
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

            private bool _passingValue;
            [DisplayName("Passing value")]
            public bool PassingValue
            {
                get { return _passingValue; }
                set { _passingValue = value; }

            }

            #endregion

            public override string ToString()
            {
                return CompareStateStep.StepDescription;
            }

            /// <summary>
            /// This public parameterless constructor lets XmlSerializer create instances during
            /// Deserialize.
            /// </summary>
            public CompareStateStepPrototype()
            {
                PassingValue = true;
            }

            #region Instantiation

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CompareStateStep(visitor.DeclareBoolInput("Input state"), PassingValue, Simulation);
                return step;
            }

            #endregion

            #region Serialization

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof (CompareStateStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }

            #endregion
    }
}
