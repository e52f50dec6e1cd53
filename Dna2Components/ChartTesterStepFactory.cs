using StepInterfaces;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components
{
    /// <summary>
    /// Make sure to include [Export(typeof(StepInterfaces.IStepFactory))] to auto-create a factory.
    /// Skip this if you do not want to automatically generate the antprvf will be used containing it,
    /// or if you are creating the factory(ies) manually
    /// </summary>
    [Export(typeof(StepInterfaces.IStepFactory))]
    public class ChartTesterStepFactory : IStepFactory
    {
        /// <summary>
        /// This is the description of the step, the user sees
        /// </summary>
        public string Description
        {
            get
            {
                return "Chart Tester";
            }
        }
        public IStepPrototype CreateNew()
        {
            return new ChartTesterStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ChartTesterStepPrototype));

            // No service to reattach; a stream of another type makes this return null.
            ChartTesterStepPrototype prototype = serializer.Deserialize(dataStream) as ChartTesterStepPrototype;
            return prototype;
        }

        /// <summary>
        /// Saved recipe state is just the simulation flag, which the step stores but does not use.
        /// </summary>
        public class ChartTesterStepPrototype : IStepPrototype
        {
            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "Chart Tester";
            }

            public ChartTesterStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {

                ChartTesterStep step = new ChartTesterStep(Simulation);
     
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ChartTesterStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
