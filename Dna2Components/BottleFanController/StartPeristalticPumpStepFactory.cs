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
    public class StartPeristalticPumpStepFactory : IStepFactory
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
                return "BottleFanController - Start the peristaltic pump";
            }
        }

        internal StartPeristalticPumpStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new StartPeristalticPumpStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(StartPeristalticPumpStepPrototype));

            StartPeristalticPumpStepPrototype prototype = serializer.Deserialize(dataStream) as StartPeristalticPumpStepPrototype;
            // XmlSerializer does not populate the service, so it is reattached here; the as-cast
            // yields null for a stream of another type and this line then throws.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// Recipe-editor prototype: holds the settings saved with the recipe and builds a fresh
        /// step on each Instantiate.
        /// </summary>
        public class StartPeristalticPumpStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Only Simulation is written out; the service is supplied again on load by the
            /// factory.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "BottleFanController - Start the peristaltic pump";
            }

            public StartPeristalticPumpStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer requires a public parameterless constructor to rebuild the prototype.
            /// </summary>
            public StartPeristalticPumpStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The step receives the service reference held now, so a prototype built without
                // one passes null on.
                StartPeristalticPumpStep step = new StartPeristalticPumpStep(_dna2, Simulation);

                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StartPeristalticPumpStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
