/*
 * Supplies prototypes for the firmware update step and turns them into FirmwareUpdateStep
 * instances. The prototype stores Simulation, FirmwarePath and FirmwareVersion as XML. CreateNew
 * and Deserialize attach the factory's Dna2 handle, which the XML does not carry. Instantiate
 * passes all four values to the step and declares no outputs. Description and ToString both return
 * FirmwareUpdateStep.StepDescription, so the label changes in one place.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

using StepInterfaces.Attributes;
using FirmwareUpgrade;

#endregion

namespace Dna2Components.Instrument
{
    public class FirmwareUpdateStepFactory : IStepFactory
    {

        #region Fields

        private Dna2 _dna2;

        #endregion

        public string Description
        {
            get { return FirmwareUpdateStep.StepDescription; }
        }

        #region Constructor

        internal FirmwareUpdateStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        #endregion

        #region IStepFactory Members

        public IStepPrototype CreateNew()
        {
            return new FirmwareUpdateStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {

            XmlSerializer deserializer = new XmlSerializer(typeof(FirmwareUpdateStepPrototype));

            // Malformed XML makes XmlSerializer throw InvalidOperationException. Properties
            // missing from the XML keep the constructor defaults.
            FirmwareUpdateStepPrototype setupPrototype = deserializer.Deserialize(dataStream) as FirmwareUpdateStepPrototype;

            setupPrototype.Dna2 = _dna2;

            return setupPrototype;
        }

        #endregion


        public class FirmwareUpdateStepPrototype : IStepPrototype
        {
            #region Fields 

            [NonSerialized]
            private Dna2 _dna2;

            #endregion

            internal Dna2 Dna2 { set { _dna2 = value; } }

            #region Parameters

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Path to firmware files")]
            public string FirmwarePath { get; set; }
            [DisplayName("Firmware version number")]
            public string FirmwareVersion { get; set; }


            #endregion

            public override string ToString()
            {

                return FirmwareUpdateStep.StepDescription;
            }

            #region IStepPrototype Members

            public FirmwareUpdateStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// XmlSerializer requires this public parameterless constructor. The Dna2 overload
            /// chains to it, so both start from the same defaults.
            /// </summary>
            public FirmwareUpdateStepPrototype()
            {
                // The path goes unchanged to the step, which hands it to its Loader.
                FirmwarePath = "..\\..\\Firmware";
                // An empty version makes FirmwareUpdateStep skip its version comparison and
                // report, leaving only the roll call and the NODE_7 error check.
                FirmwareVersion = "";
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {

                FirmwareUpdateStep step = new FirmwareUpdateStep(_dna2, FirmwarePath, FirmwareVersion, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FirmwareUpdateStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
