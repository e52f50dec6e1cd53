/*
 * Supplies prototypes for a step that sets the LED power of one entry hotel sensor, and turns
 * those prototypes into runnable steps. CreateNew and Deserialize both give the prototype the
 * factory's Dna2 handle, because the saved XML does not carry it. The prototype writes Simulation,
 * SensorType and PowerLevel with XmlSerializer. Its Instantiate builds a
 * SetEntryHotelSensorPowerStep and declares the step's power-level output.
 */
#region Using Directives

using StepInterfaces.Attributes;

using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using Dna2DLib;
using StepInterfaces;


#endregion

namespace Dna2Components.Hotel {

    public class SetEntryHotelSensorPowerStepFactory : IStepFactory {

        #region Fields

        private Dna2 _dna2;

        #endregion

        public string Description {
            get { return "Hotel - Set entry hotel sensor power level"; }
        }

        #region Constructor

        internal SetEntryHotelSensorPowerStepFactory(Dna2 dna2) {
            _dna2 = dna2;
        }

        #endregion

        #region IStepFactory Members

        public IStepPrototype CreateNew() {
            return new SetEntryHotelSensorPowerStepPrototype(_dna2);
        }

        /// <summary>
        /// Malformed XML makes XmlSerializer.Deserialize throw InvalidOperationException.
        /// Properties missing from the XML keep the parameterless constructor's defaults, such as
        /// PowerLevel 70.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices) {

            XmlSerializer deserializer = new XmlSerializer(typeof(SetEntryHotelSensorPowerStepPrototype));

            SetEntryHotelSensorPowerStepPrototype setupPrototype = deserializer.Deserialize(dataStream) as SetEntryHotelSensorPowerStepPrototype;

            // The handle must be restored here, or Instantiate would pass a null Dna2 to the step.
            setupPrototype.Dna2 = _dna2;

            return setupPrototype;
        }

        #endregion

        public class SetEntryHotelSensorPowerStepPrototype : IStepPrototype {

            #region Fields 

            [NonSerialized]
            private Dna2 _dna2;

            #endregion

            internal Dna2 Dna2 { set { _dna2 = value; } }

            #region Parameters

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }


            [DisplayName("Sensor Type")]
            public HotelSensorType SensorType { get; set; }


            /// <summary>
            /// Only the label states 0 to 100; Instantiate passes the value to the step as given.
            /// </summary>
            [DisplayName("LED intensity for sensor - range 0 to 100")]
            public ushort PowerLevel { get; set; }

            #endregion

            public override string ToString() {

                return "Hotel - Set entry hotel sensor power level";
            }

            #region IStepPrototype Members

            public SetEntryHotelSensorPowerStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor, which also sets the
            /// defaults Left and 70.
            /// </summary>
            public SetEntryHotelSensorPowerStepPrototype() {
                SensorType = HotelSensorType.Left;
                PowerLevel = 70;
            }

            public IStep Instantiate(IInstantiationVisitor visitor) {

                // The explicit cast throws InvalidCastException if the visitor does not implement
                // IOutputDeclarer. The declared output is read through the step's
                // GetOutputPowerLevel.
                SetEntryHotelSensorPowerStep step = new SetEntryHotelSensorPowerStep(_dna2, SensorType, PowerLevel, Simulation);
                ((IOutputDeclarer)visitor).DeclareIntOutput(step.GetOutputPowerLevel, "New Sensor Power level (0-100)", true);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices) {
                XmlSerializer serializer = new XmlSerializer(typeof(SetEntryHotelSensorPowerStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
