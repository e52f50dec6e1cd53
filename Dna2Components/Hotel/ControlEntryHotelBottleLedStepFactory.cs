/*
 * Creates, saves and reloads the settings for a step that sets an entry-hotel bottle LED, and
 * turns those settings into a runnable step. The factory holds a Dna2 reference and hands it to
 * each prototype it makes, both in CreateNew and after XML reading in Deserialize, because that
 * reference is never part of the XML. The prototype carries three editable values: the simulation
 * flag, the bottle and the LED colour. Instantiate copies them, with the Dna2 reference, into a
 * new ControlEntryHotelBottleLedStep. Serialize and Deserialize form a round trip over the same
 * XML type.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Resources;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2DLib;
using StepInterfaces.Exceptions;

namespace Dna2Components.Hotel
{
    public class ControlEntryHotelBottleLedStepFactory : IStepFactory
    {
        /// <summary>
        /// Set once in the constructor and shared by every prototype this factory creates or reads
        /// back.
        /// </summary>
        private Dna2 _dna2;

        /******************************************************************************/
        public string Description { get { return "Hotel - Control Entry Hotel Bottle LED"; } }

        /*******************************************/
        internal ControlEntryHotelBottleLedStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /*******************************************/
        // IStepFactory interface
        public IStepPrototype CreateNew()
        {
            return new ControlEntryHotelBottleLedStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // The serializer builds the object through the public parameterless constructor and
            // then applies the stored property values, so any property absent from the XML keeps
            // the default set there.
            XmlSerializer serializer = new XmlSerializer(typeof(ControlEntryHotelBottleLedStepPrototype));
            var stepPrototype = serializer.Deserialize(dataStream) as ControlEntryHotelBottleLedStepPrototype;
            // The reference has to be reattached here because the XML holds only the public
            // read-write properties, while the Dna2 member is private and has an internal setter
            // only.
            stepPrototype.Dna2 = _dna2;
            return stepPrototype;
        }
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/

        public class ControlEntryHotelBottleLedStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public members, so this private field and the internal
            /// write-only Dna2 property are both left out of the XML.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation = false;
            private ENTRY_HOTEL_RFID_INDEX_MAP_e _bottleType = ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P1;
            private BottleLedColor _ledState= BottleLedColor.Blue;
            /*******************************************/ 
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [DisplayName("Entry Hotel Bottle")]
            public ENTRY_HOTEL_RFID_INDEX_MAP_e BottleType
            {
                get { return _bottleType; }
                set { _bottleType = value; }
            }   

            [DisplayName("Led Status")]
            public BottleLedColor LedStatus
            {
                get { return _ledState; }
                set { _ledState = value; }
            }

            /*******************************************/
            public override string ToString()
            {
                return "Hotel - Control Entry Hotel Bottle LED";
            }

            /*******************************************/
            public ControlEntryHotelBottleLedStepPrototype(Dna2 dna2)
                : this()
            {
                // Chaining to this() applies the defaults first, then attaches the Dna2 reference.
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor; a prototype made this way
            /// has no Dna2 until the factory sets it.
            /// </summary>
            public ControlEntryHotelBottleLedStepPrototype()
            {
                BottleType = ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P1;
                LedStatus = BottleLedColor.Blue;
            }

            /*******************************************/
            
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call makes a fresh step holding copies of the prototype's current bool and
                // enum values, so later edits to the prototype do not change steps already made.
                ControlEntryHotelBottleLedStep step = new ControlEntryHotelBottleLedStep(_dna2, BottleType, LedStatus, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ControlEntryHotelBottleLedStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
