/*
 * Factory and persisted prototype for the front door motion/RFID interference test. The factory
 * holds the Dna2 connection and gives it to each prototype it creates or deserializes. The
 * prototype stores Simulation and two timeouts through XmlSerializer and builds a
 * FrontDoorMotionRfidInterferenceTestStep from them in Instantiate.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.FrontDoor
{
    public class FrontDoorMotionRfidInterferenceTestStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public String Description
        {
            get { return "Front Door - Front Door Motion Interference with RFID"; }
        }

        internal FrontDoorMotionRfidInterferenceTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new FrontDoorMotionRfidInterferenceTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(FrontDoorMotionRfidInterferenceTestStepPrototype));
            FrontDoorMotionRfidInterferenceTestStepPrototype proto = ser.Deserialize(dataStream) as FrontDoorMotionRfidInterferenceTestStepPrototype;

            // Deserialization fills only the public properties, so the connection has to be set
            // again before the prototype can instantiate a step.
            proto.Dna2 = _dna2;
            return proto;
        }

        //=======================================================
        //=   FrontDoorMotionRfidInterferenceTestStepPrototype Class
        //=======================================================
        public class FrontDoorMotionRfidInterferenceTestStepPrototype : IStepPrototype
        {
            [NonSerialized]
            Dna2 _dna2;
            bool _simulation;
            /// <summary>
            /// Limit for the homing phase of the step's cycle; _timeout covers each open and close
            /// phase.
            /// </summary>
            UInt32 _homingTimeout;
            UInt32 _timeout;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            //--------------
            //--- Properties
            //--------------
            [System.ComponentModel.DisplayName("Simulation")]
            [SimulationFlag]
            public Boolean Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [System.ComponentModel.DisplayName("Homing timeout (ms)")]
            public UInt32 HomingTimeout
            {
                get { return _homingTimeout; }
                set { _homingTimeout = value; }
            }

            [System.ComponentModel.DisplayName("Open/Close Timeout (ms)")]
            public UInt32 Timeout
            {
                get { return _timeout; }
                set { _timeout = value; }
            }

            //--------------
            //--- Methods
            //--------------
            public override string ToString()
            {
                return "Front Door - Front Door Motion Interference with RFID";
            }

            public FrontDoorMotionRfidInterferenceTestStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Defaults are 8000 ms for homing and 4000 ms for open/close. XmlSerializer runs this
            /// constructor first and then assigns the values found in the stream, so a saved step
            /// missing one of these elements keeps its default. The Dna2 constructor chains here
            /// too.
            /// </summary>
            public FrontDoorMotionRfidInterferenceTestStepPrototype()
            {
                HomingTimeout = 8000;
                Timeout = 4000;
            }

            //------------------------------
            //-- Instantiate
            //------------------------------
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The homing timeout comes before the open/close timeout, matching the step
                // constructor; swapping them would give homing the shorter limit.
                FrontDoorMotionRfidInterferenceTestStep step = new FrontDoorMotionRfidInterferenceTestStep(_dna2, HomingTimeout, Timeout, Simulation);
                return step;
            }

            //-----------------------------
            //---Serialization functions---
            //-----------------------------
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes Simulation, HomingTimeout and Timeout; the internal set-only Dna2
                // property and the private field are not written.
                XmlSerializer ser = new XmlSerializer(typeof(FrontDoorMotionRfidInterferenceTestStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }
}
