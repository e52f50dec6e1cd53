using System;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.Handler
{
    /// <summary>
    /// Factory for the lifetime test. It holds the Dna2 instance and hands it to every prototype it
    /// creates or loads.
    /// </summary>
    public class HandlerLifetimeTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => HandlerLifetimeTestStep.StepDescription;

        internal HandlerLifetimeTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new HandlerLifetimeTestStepFactory.HandlerLifetimeTestStepPrototype(_dna2);
        }

        /// <summary>
        /// The stream must hold XML written by HandlerLifetimeTestStepPrototype.Serialize;
        /// otherwise the cast gives null and setting Dna2 throws.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(HandlerLifetimeTestStepPrototype));
            var result = serializer.Deserialize(dataStream) as HandlerLifetimeTestStepPrototype;
            // Dna2 is never written to XML, so the factory has to re-attach its own instance after
            // each load.
            result.Dna2 = _dna2;
            return result;
        }

        /// <summary>
        /// Saved form of the lifetime test. Only Simulation is persisted, because the step takes no
        /// operator inputs.
        /// </summary>
        public class HandlerLifetimeTestStepPrototype : IStepPrototype
        {
            [NonSerialized] Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            public override string ToString()
            {
                return HandlerLifetimeTestStep.StepDescription;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="HandlerLifetimeTestStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">Dna2 object instance</param>
            public HandlerLifetimeTestStepPrototype(Dna2 dna2) : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="HandlerLifetimeTestStepPrototype"/> class for serialization and deserialization only.
            /// </summary>
            public HandlerLifetimeTestStepPrototype()
            {

            }

            private bool _simulation;
            /// <summary>
            /// SimulationFlag marks this property for the sequence framework; when set, the step
            /// builds no nodes.
            /// </summary>
            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            /// <summary>
            /// Creates an operational TemplateStep for use in a test sequence from the prototype. This is where anything that
            /// can change between runs, such as input acquisition and automation reservation, is done.
            /// </summary>
            /// <param name="visitor">empty object that implements IInstantiationVisitor</param>
            /// <returns>Operational instance with data acquisition lambdas</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // No serial number input is declared here, unlike the motion test.
                var result = new HandlerLifetimeTestStep(
                    this._dna2,
                    this.Simulation
                    );
                return result;
            }

            /// <summary>
            /// Saves a prototype to disk.
            /// </summary>
            /// <param name="dataStream">Stream object to write to.</param>
            /// <param name="fileServices">Provides user defined functions to create data streams, manage files, etc.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(HandlerLifetimeTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
