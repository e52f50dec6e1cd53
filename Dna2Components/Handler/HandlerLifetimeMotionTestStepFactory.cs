using System;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.Handler
{
    public class HandlerLifetimeMotionTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => HandlerLifetimeMotionTestStep.StepDescription;

        internal HandlerLifetimeMotionTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new HandlerLifetimeMotionTestStepFactory.HandlerLifetimeMotionTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // The serializer type must match the prototype type written by Serialize, or saved
            // sequences will not load.
            XmlSerializer serializer = new XmlSerializer(typeof(HandlerLifetimeMotionTestStepPrototype));
            var result = serializer.Deserialize(dataStream) as HandlerLifetimeMotionTestStepPrototype;
            // Dna2 is not part of the XML, so it has to be re-attached after every load; without
            // this, Instantiate would pass null to the step.
            result.Dna2 = _dna2;
            return result;
        }

        /// <summary>
        /// Design-time description of the motion test. Only the Simulation flag persists; the Dna2
        /// reference is supplied by the factory.
        /// </summary>
        public class HandlerLifetimeMotionTestStepPrototype : IStepPrototype
        {
            /// <summary>
            /// NonSerialized only affects binary serialization; XmlSerializer skips this field
            /// because it is private.
            /// </summary>
            [NonSerialized] Dna2 _dna2;

            /// <summary>
            /// Set-only so the factory can inject the instance after deserialization without
            /// exposing it to the XML.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            public override string ToString()
            {
                return HandlerLifetimeMotionTestStep.StepDescription;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="HandlerLifetimeMotionTestStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">Dna2 object instance</param>
            public HandlerLifetimeMotionTestStepPrototype(Dna2 dna2) : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="HandlerLifetimeMotionTestStepPrototype"/> class for serialization and deserialization only.
            /// </summary>
            public HandlerLifetimeMotionTestStepPrototype()
            {

            }

            private bool _simulation;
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
                // A new step is built on every run, and the serial number input is declared on the
                // visitor at this point.
                var result = new HandlerLifetimeMotionTestStep(
                    this._dna2,
                    visitor.DeclareStringInput("Instrument Serial Number"),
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
                XmlSerializer serializer = new XmlSerializer(typeof(HandlerLifetimeMotionTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
