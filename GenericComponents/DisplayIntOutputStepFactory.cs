/*
 * MEF-exported factory for the int display step. Its prototype keeps a value name and a simulation
 * flag and is saved and loaded with XmlSerializer. Instantiate declares one int input on the
 * visitor and hands the returned source to the step, which reads it when executed.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace GenericComponents
{
    [Export(typeof(IStepFactory))]
    public class DisplayIntOutputStepFactory : IStepFactory
    {
        public string Description => DisplayIntOutputStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new DisplayIntOutputStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var formatter = new XmlSerializer(typeof(DisplayIntOutputStepPrototype));
            // Deserialize already returns this prototype type, so the cast only narrows the static
            // type.
            var step =  formatter.Deserialize(dataStream) as DisplayIntOutputStepPrototype;
            return step;
        }

        public class DisplayIntOutputStepPrototype : IStepPrototype
        {
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Integer Value Name")]
            public string ValueName { get; set; }

            public override string ToString()
            {
                return DisplayIntOutputStep.StepDescription;
            }

            public DisplayIntOutputStepPrototype()
            {
                // Starts empty, so an unnamed step shows a message such as " = 42".
                ValueName = "";
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each instantiation declares its own input, and the step keeps the returned
                // source rather than a value.
                DisplayIntOutputStep step = new DisplayIntOutputStep(ValueName,
                    visitor.DeclareIntInput("Int output from a previous step"), Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var formatter = new XmlSerializer(typeof(DisplayIntOutputStepPrototype));
                formatter.Serialize(dataStream, this);
            }
        }
    }
}
