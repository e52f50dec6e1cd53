/*
 * MEF-exported factory for the double display step. Its prototype keeps a value name and a
 * simulation flag and is saved and loaded with XmlSerializer. Instantiate declares one double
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
    public class DisplayDoubleOutputStepFactory : IStepFactory
    {
        public string Description => DisplayDoubleOutputStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new DisplayDoubleOutputStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var formatter = new XmlSerializer(typeof(DisplayDoubleOutputStepPrototype));
            // Deserialize already returns this prototype type, so the cast only narrows the static
            // type.
            var step =  formatter.Deserialize(dataStream) as DisplayDoubleOutputStepPrototype;
            return step;
        }

        public class DisplayDoubleOutputStepPrototype : IStepPrototype
        {
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Value Name")]
            public string ValueName { get; set; }

            public override string ToString()
            {
                return DisplayDoubleOutputStep.StepDescription;
            }

            public DisplayDoubleOutputStepPrototype()
            {
                // Starts empty, so an unnamed step shows a message such as " = 3.5".
                ValueName = "";
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each instantiation declares its own input, and the step keeps the returned
                // source rather than a value.
                DisplayDoubleOutputStep step = new DisplayDoubleOutputStep(ValueName,
                    visitor.DeclareDoubleInput("Double output from a previous step"), Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var formatter = new XmlSerializer(typeof(DisplayDoubleOutputStepPrototype));
                formatter.Serialize(dataStream, this);
            }
        }
    }
}
