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
    public class TeachWasteLevelSensorStepFactory : IStepFactory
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
                return "BottleFanController - Teach waste level sensor full/empty setting.";
            }
        }

        internal TeachWasteLevelSensorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TeachWasteLevelSensorStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TeachWasteLevelSensorStepPrototype));

            // Deserializing runs the parameterless constructor first, so a missing SignalDuration
            // element stays at 5000.
            TeachWasteLevelSensorStepPrototype prototype = serializer.Deserialize(dataStream) as TeachWasteLevelSensorStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// Recipe prototype whose SignalDuration selects the taught point; per its label, 5000 ms
        /// teaches full and 10000 ms teaches empty.
        /// </summary>
        public class TeachWasteLevelSensorStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Not saved with the recipe; the factory sets it after loading.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Teach signal duration (ms) (5000ms for full/ 10000ms for empty)")]
            public int SignalDuration { get; set; }

            public override string ToString()
            {
                return "BottleFanController - Teach waste level sensor full/empty setting.";
            }

            public TeachWasteLevelSensorStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public TeachWasteLevelSensorStepPrototype()
            {
                // The default teaches the full point.
                SignalDuration = 5000;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The duration goes to Thread.Sleep, which throws for negatives other than -1, and
                // -1 waits forever.
                TeachWasteLevelSensorStep step = new TeachWasteLevelSensorStep(_dna2, SignalDuration, Simulation);

                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TeachWasteLevelSensorStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
