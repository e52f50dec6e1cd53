namespace Dna2Components.Hotel
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;
    using Dna2DLib;
    using StepInterfaces;

    /// <summary>
    /// Creates and reloads waste-bottle read/write prototypes, and gives each one the Dna2 instance
    /// this factory holds.
    /// </summary>
    public class ReadWriteWasteBottleVolumeStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// This is the same text as the step's StepDescription constant and the prototype's
        /// ToString.
        /// </summary>
        public string Description
        {
            get
            {
                return "Hotel - Read/Write Waste bottle volume";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadWriteWasteBottleVolumeStepFactory"/> class.
        /// </summary>
        /// <param name="dna2">The Dna2 instance to use.</param>
        internal ReadWriteWasteBottleVolumeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new step.
        /// </summary>
        /// <returns>A reference to the new step.</returns>
        public IStepPrototype CreateNew()
        {
            return new ReadWriteWasteBottleVolumeStepPrototype(_dna2);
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
            // Only the public read/write properties Simulation and BottleIndex are stored in the
            // XML.
            XmlSerializer serializer = new XmlSerializer(typeof(ReadWriteWasteBottleVolumeStepPrototype));           
            // If the stream's root element is not this prototype type, Deserialize throws
            // InvalidOperationException.
            ReadWriteWasteBottleVolumeStepPrototype prototype = (ReadWriteWasteBottleVolumeStepPrototype)serializer.Deserialize(dataStream);
            // The parameterless constructor leaves _dna2 null. It is set here so the instantiated
            // step gets a usable Dna2.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        /// <summary>
        /// Prototype for readWriteBottleVolume
        /// </summary>
        public class ReadWriteWasteBottleVolumeStepPrototype : IStepPrototype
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
            /// Gets or sets the waste bottle to read.
            /// </summary>
            [DisplayName("Oil bottle to read")]
            public EXIT_HOTEL_RFID_INDEX_MAP_e BottleIndex { get; set; }

            /// <summary>
            /// Returns a string representation of this object.
            /// </summary>
            /// <returns>A string representation of this object.</returns>
            public override string ToString()
            {
                return "Hotel - Read/Write Waste bottle volume";
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ReadWriteWasteBottleVolumeStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">The Dna2 instance to use.</param>
            public ReadWriteWasteBottleVolumeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ReadWriteWasteBottleVolumeStepPrototype"/> class.
            /// </summary>
            public ReadWriteWasteBottleVolumeStepPrototype()
            {
                // XmlSerializer calls this constructor first, so a saved step without a
                // BottleIndex element gets EJECT1.
                this.BottleIndex = EXIT_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_W1;
            }

            /// <summary>
            /// Instantiates an executable step.
            /// </summary>
            /// <param name="visitor">The visitor instance for this prototype.</param>
            /// <returns>A reference to the newly instantiated step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The index and flag are copied, so editing the prototype afterwards does not
                // affect this step.
                ReadWriteWasteBottleVolumeStep step = new ReadWriteWasteBottleVolumeStep(_dna2, this.BottleIndex, this.Simulation);
                return step;
            }

            /// <summary>
            /// Serializes the prototype.
            /// </summary>
            /// <param name="dataStream">The stream to serialize the prototype to.</param>
            /// <param name="fileServices">Serialization services for the step.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // The root element is named after this class. Renaming the class or its properties
                // stops earlier saved steps from loading.
                XmlSerializer serializer = new XmlSerializer(typeof(ReadWriteWasteBottleVolumeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
