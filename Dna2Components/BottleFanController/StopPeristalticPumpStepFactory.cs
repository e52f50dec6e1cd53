using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components.BottleFanController
{
    /// <summary>
    /// Make sure to include [Export(typeof(StepInterfaces.IStepFactory))] to auto-create a factory.
    /// Skip this if you do not want to automatically generate the antprvf will be used containing it,
    /// or if you are creating the factory(ies) manually
    /// </summary>
    public class StopPeristalticPumpStepFactory : IStepFactory
    {
        // Change  _dna2 to what you prefer in your class, here you can pass in
        // services you need during execution, create them with the recipe editor
        private Dna2 _dna2;

        /// <summary>
        /// This is the description of the step, the user sees
        /// </summary>
        public string Description
        {
            get
            {
                return "BottleFanController - Stop the peristaltic pump";
            }
        }

        internal StopPeristalticPumpStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new StopPeristalticPumpStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(StopPeristalticPumpStepPrototype));

            // A stream holding another type makes the as-cast return null and the next line throw.
            StopPeristalticPumpStepPrototype prototype = serializer.Deserialize(dataStream) as StopPeristalticPumpStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// Recipe prototype; SelectorValveState is saved and edited but Instantiate does not pass
        /// it to the step.
        /// </summary>
        public class StopPeristalticPumpStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Excluded from the saved recipe; the factory reattaches it after deserializing.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Desired selector valve state")]
            public int SelectorValveState {get; set;}

            public override string ToString()
            {
                return "BottleFanController - Stop the peristaltic pump";
            }

            public StopPeristalticPumpStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Runs for both new and deserialized prototypes, so recipes saved without the valve
            /// value load with the route-to-pump channel.
            /// </summary>
            public StopPeristalticPumpStepPrototype()
            {
                SelectorValveState = (int)SelectorValve.SELECTOR_VALVE_CHANNEL_ROUTE_TO_PUMP;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Only the service and the simulation flag reach the step.
                StopPeristalticPumpStep step = new StopPeristalticPumpStep(_dna2, Simulation);

                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StopPeristalticPumpStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
