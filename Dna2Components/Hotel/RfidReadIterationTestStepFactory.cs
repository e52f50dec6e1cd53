namespace Dna2Components.Hotel
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;
    using Dna2DLib;
    using StepInterfaces;

    /// <summary>
    /// Creates and reloads RFID read test prototypes. Simulation is the only setting they store.
    /// </summary>
    public class RfidReadIterationTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// Gets a human readable description of the step.
        /// </summary>
        public string Description
        {
            get
            {
                return "Hotel - RFID read iteration test";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RfidReadIterationTestStepFactory"/> class.
        /// </summary>
        /// <param name="dna2">The Dna2 instance to use.</param>
        internal RfidReadIterationTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new step.
        /// </summary>
        /// <returns>A reference to the new step.</returns>
        public IStepPrototype CreateNew()
        {
            return new RfidReadIterationTestStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes a prototype of the original class.Because Prototype root object is not serializable
        /// we use this intermediate object to hold our prototype that will hold the actual data.
        /// </summary>
        /// <param name="dataStream">A stream containing a serialized prototype instance.</param>
        /// <param name="fileServices">Deserialization services for the step.</param>
        /// <returns>The newly created StepPrototype.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // Only the public Simulation property is stored in the XML.
            XmlSerializer serializer = new XmlSerializer(typeof(RfidReadIterationTestStepPrototype));           
            // If the stream's root element is not this prototype type, Deserialize throws
            // InvalidOperationException.
            RfidReadIterationTestStepPrototype prototype = (RfidReadIterationTestStepPrototype)serializer.Deserialize(dataStream);
            // The parameterless constructor leaves _dna2 null. It is set here so the step opens
            // its dialog with a usable Dna2.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        /// <summary>
        /// Prototype for the RFID read iteration test.
        /// </summary>
        public class RfidReadIterationTestStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The Dna2 instance.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Sets the Dna2 instance.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            /// <summary>
            /// Gets or sets whether to simulate.
            /// </summary>
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation { get; set; }

            /// <summary>
            /// Returns a string representation of this object.
            /// </summary>
            /// <returns>A string representation of this object.</returns>
            public override string ToString()
            {
                return "Hotel - RFID read iteration test";
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="RfidReadIterationTestStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">The Dna2 instance to use.</param>
            public RfidReadIterationTestStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="RfidReadIterationTestStepPrototype"/> class.
            /// </summary>
            public RfidReadIterationTestStepPrototype()
            {
            }

            /// <summary>
            /// Instantiates an executable step.
            /// </summary>
            /// <param name="visitor">The visitor instance for this prototype.</param>
            /// <returns>A reference to the newly instantiated step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The flag is copied, so editing the prototype afterwards does not affect this
                // step.
                RfidReadIterationTestStep step = new RfidReadIterationTestStep(_dna2, this.Simulation);
                return step;
            }

            /// <summary>
            /// Serializes the prototype.
            /// </summary>
            /// <param name="dataStream">The stream to serialize the prototype to.</param>
            /// <param name="fileServices">Serialization services for the step.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // The root element is named after this class. Renaming the class or its property
                // stops earlier saved steps from loading.
                XmlSerializer serializer = new XmlSerializer(typeof(RfidReadIterationTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
