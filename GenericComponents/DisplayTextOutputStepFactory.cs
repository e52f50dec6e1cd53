/*
 * MEF-exported factory for the text display step. Its prototype keeps a value name and a
 * simulation flag and is saved and loaded with XmlSerializer. Instantiate declares one string
 * input on the visitor and hands the returned source to the step, which reads it when executed.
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
    public class DisplayTextOutputStepFactory : IStepFactory
    {
        public string Description => DisplayTextOutputStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new DisplayTextOutputStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var formatter = new XmlSerializer(typeof(DisplayTextOutputStepPrototype));
            // Deserialize already returns this prototype type, so the cast only narrows the static
            // type.
            var step =  formatter.Deserialize(dataStream) as DisplayTextOutputStepPrototype;
            return step;
        }

        public class DisplayTextOutputStepPrototype : IStepPrototype
        {
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Value Name")]
            public string ValueName { get; set; }

            public override string ToString()
            {
                return DisplayTextOutputStep.StepDescription;
            }

            public DisplayTextOutputStepPrototype()
            {
                // Starts empty, so an unnamed step shows a message such as " = hello".
                ValueName = "";
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each instantiation declares its own input, and the step keeps the returned
                // source rather than a value.
                DisplayTextOutputStep step = new DisplayTextOutputStep(ValueName,
                    visitor.DeclareStringInput("Text output from a previous step"), Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var formatter = new XmlSerializer(typeof(DisplayTextOutputStepPrototype));
                formatter.Serialize(dataStream, this);
            }
        }
    }
}
