/*
 * Exposes CompareTextStep to a MEF composition as an IStepFactory and keeps the text to match in a
 * nested prototype serialized as XML. A new prototype holds an empty string, which after trimming
 * matches any input that is empty or only whitespace. Instantiate declares one string input and
 * passes the current Value to the step.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof (IStepFactory))]
    public class CompareTextStepFactory : IStepFactory
    {
        public string Description
        {
            get { return CompareTextStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new CompareTextStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(CompareTextStepPrototype));
            var res = xmlSerializer.Deserialize(dataStream) as CompareTextStepPrototype;
            return res;
        }

        public class CompareTextStepPrototype : IStepPrototype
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

            private string _value;
            [DisplayName("Value to compare")]
            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }
            #endregion

            public override string ToString()
            {
                return CompareTextStep.StepDescription;
            }

            /// <summary>
            /// The empty default also keeps Value non-null for the step's Trim call when the XML
            /// has no Value element.
            /// </summary>
            public CompareTextStepPrototype()
            {
                Value = "";
            }

            #region Instantiation

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CompareTextStep(visitor.DeclareStringInput("Input string"), Value);
                return step;
            }

            #endregion

            #region Serialization

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(CompareTextStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }

              #endregion
    }
}
