/*
 * Supplies the step factory and the saved prototype for the step that computes hotel slot
 * positions. The prototype stores the simulation flag and which hotel to process, and
 * XmlSerializer saves and loads those two public properties. The factory restores the Dna2
 * reference after loading, because it is not part of the XML. Instantiate passes all three values
 * to a new ComputeHotelPositions step.
 */
using System;

namespace Dna2Components.Handler
{
    public class ComputeHotelPositionsFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return "Handler - Compute Hotel Positions";

            }
        }

        /// <summary>
        /// Internal constructor; the dna2 stored here is the one each prototype from CreateNew or
        /// Deserialize receives.
        /// </summary>
        internal ComputeHotelPositionsFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ComputeHotelPositionsPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer builds the object through the parameterless constructor and throws
        /// InvalidOperationException if the stream does not hold XML for this type; fileServices is
        /// not used.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer prototypeDeserializer = new System.Xml.Serialization.XmlSerializer(typeof(ComputeHotelPositionsPrototype));

            ComputeHotelPositionsPrototype prototype = prototypeDeserializer.Deserialize(dataStream) as ComputeHotelPositionsPrototype;

            prototype.Dna2 = _dna2;

            return prototype;
        }

        public class ComputeHotelPositionsPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// Private and behind an internal set-only property, so it never appears in the saved
            /// XML.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            private bool _simulation;
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get { return _simulation; } set { _simulation = value; } }

            /// <summary>
            /// Entry chooses the entry hotel; any other value makes the step work on the exit
            /// hotel.
            /// </summary>
            private HotelType _selectedHotel;
            [System.ComponentModel.DisplayName("Selected Hotel")]
            public HotelType SelectedHotel { get { return _selectedHotel; } set { _selectedHotel = value; } }

            public override string ToString()
            {
                return "Handler - Compute Hotel Positions";
            }

            /// <summary>
            /// Used by CreateNew; new prototypes start on the entry hotel with simulation off.
            /// </summary>
            public ComputeHotelPositionsPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
                SelectedHotel = HotelType.Entry;
            }

            /// <summary>
            /// Required by XmlSerializer; _dna2 stays null until the factory's Deserialize sets it.
            /// </summary>
            public ComputeHotelPositionsPrototype()
            {
            }

            #region IStepPrototype Members

            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var instantiatedStep = new ComputeHotelPositions(_dna2, Simulation, SelectedHotel);

                return instantiatedStep;
            }

            /// <summary>
            /// Structure data for saving between runs
            /// </summary>
            /// <param name="dataStream">stream to put persistent data into</param>
            /// <param name="fileServices">interface for saving any file references to step factory</param>
            /// <remarks>This interface is used when the step sequence is not running.  It is used when saving the sequence</remarks>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer prototypeSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ComputeHotelPositionsPrototype));

                prototypeSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
