namespace Dna2Components.Handler
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;
    using Dna2DLib;
    using StepInterfaces;

    /// <summary>
    /// Factory class for move plate.
    /// </summary>
    public class MovePlateStepFactory : IStepFactory
    {
        /// <summary>
        /// The Dna2 instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Gets a human readable description of the step.
        /// </summary>
        public string Description
        {
            get
            {
                return "Handler - Move Plate";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovePlateStepFactory"/> class.
        /// </summary>
        /// <param name="dna2">The Dna2 instance to use.</param>
        internal MovePlateStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new step.
        /// </summary>
        /// <returns>A reference to the new step.</returns>
        public IStepPrototype CreateNew()
        {
            return new MovePlateStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes a prototype of the original class. Because Prototype root object is not serializable
        /// we use this intermediate object to hold our prototype that will hold the actual data
        /// </summary>
        /// <param name="dataStream">A stream containing a serialized prototype instance.</param>
        /// <param name="fileServices">Deserialization services for the step.</param>
        /// <returns>The newly created StepPrototype.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // XmlSerializer writes only public read/write properties, so Simulation,
            // CurrentPosition and DestinationPosition are the whole saved state. The internal
            // write-only Dna2 setter never reaches the XML.
            XmlSerializer serializer = new XmlSerializer(typeof(MovePlateStepPrototype));
            // If the stream's root element is not a MovePlateStepPrototype, Deserialize throws
            // InvalidOperationException.
            MovePlateStepPrototype prototype = (MovePlateStepPrototype)serializer.Deserialize(dataStream);
            // The serializer builds the object through the parameterless constructor, which leaves
            // _dna2 null. It has to be attached here, before Instantiate passes it to the step.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        /// <summary>
        /// Prototype for move plate steps.
        /// </summary>
        public class MovePlateStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The Dna2 instance.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Sets the Dna2 instance for this prototype.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            /// <summary>
            /// Gets or sets whether to simulate.
            /// </summary>
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation { get; set; }

            /// <summary>
            /// Gets or sets the current position of the plate.
            /// </summary>
            [DisplayName("Current plate position")]
            public CalibratedPositions_e CurrentPosition { get; set; }

            /// <summary>
            /// Gets or sets the position to move the plate to.
            /// </summary>
            [DisplayName("Plate destination postion")]
            public CalibratedPositions_e DestinationPosition { get; set; }

            /// <summary>
            /// Returns a string representation of this object.
            /// </summary>
            /// <returns>A string representation of this object.</returns>
            public override string ToString()
            {
                return "Handler - Move Plate";
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="MovePlateStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">The Dna2 instance to use.</param>
            public MovePlateStepPrototype(Dna2 dna2)
                : this()
            {
                // Chaining to this() sets the LOAD defaults before the Dna2 instance is stored.
                _dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="MovePlateStepPrototype"/> class.
            /// </summary>
            public MovePlateStepPrototype()
            {
                // XmlSerializer needs this public parameterless constructor. It runs before the
                // XML values are applied, so a saved step that lacks a position element keeps
                // LOAD.
                this.CurrentPosition = CalibratedPositions_e.HandlerLocationIdle;
                this.DestinationPosition = CalibratedPositions_e.HandlerLocationIdle;
            }

            /// <summary>
            /// Instantiates an executable step.
            /// </summary>
            /// <param name="visitor">A visitor to use when operating on this item.</param>
            /// <returns>A reference to the newly instantiated step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The enum and bool values are copied into the step, so later edits to the
                // prototype do not change a step that already exists.
                MovePlateStep step = new MovePlateStep(_dna2, this.CurrentPosition, this.DestinationPosition, this.Simulation);
                return step;
            }

            /// <summary>
            /// Serializes the prototype.
            /// </summary>
            /// <param name="dataStream">The stream to serialize the prototype to.</param>
            /// <param name="fileServices">Serialization services for the step.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // The root element is named after this class, and Deserialize reads with the same
                // type. Renaming the class or its properties stops earlier saved steps from
                // loading.
                XmlSerializer serializer = new XmlSerializer(typeof(MovePlateStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
