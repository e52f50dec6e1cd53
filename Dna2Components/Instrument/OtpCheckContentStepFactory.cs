/*
 * Creates, saves and reloads the settings for the OTP content check step and builds that step from
 * them. The factory keeps a Dna2 reference and gives it to each prototype: directly in CreateNew,
 * and in Deserialize after the XML has been read, since the XML does not carry it. The prototype
 * holds the simulation flag, the target node and whether the module serial number is checked.
 * Instantiate passes these, with the Dna2 reference, to a new OtpCheckContentStep.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using Dna2DLib;
using System.ComponentModel;
using StepInterfaces.Attributes;

namespace Dna2Components.Instrument
{
    public class OtpCheckContentStepFactory : IStepFactory
    {
        /// <summary>
        /// Set once in the constructor and shared by every prototype this factory produces.
        /// </summary>
        private Dna2 _dna2;

        /******************************************************************************/
        public string Description { get { return "Instrument - OTP Check Content"; } }

        /*******************************************/
        internal OtpCheckContentStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /*******************************************/
        public IStepPrototype CreateNew()
        {
            return new OtpCheckContentStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(OtpCheckContentStepPrototype));
            var stepPrototype = serializer.Deserialize(dataStream) as OtpCheckContentStepPrototype;
            // Without this assignment the deserialized prototype's _dna2 stays null, and it would
            // hand null to every step it instantiates.
            stepPrototype.Dna2 = _dna2;
            return stepPrototype;
        }
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/


        public class OtpCheckContentStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public members, so this private field never reaches the
            /// XML; the factory supplies it instead.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation = false;
            private NodeIds _target = NodeIds.InstrumentMaster;
            /// <summary>
            /// Off by default, so only the board serial is checked and prompted for unless this
            /// option is set.
            /// </summary>
            private bool _modulesn = false;

            private const string ResourceTagData = "OtpData";

            /*******************************************/
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [DisplayName("OTP Target")]
            public NodeIds TargetHw
            {
                get { return _target; }
                set { _target = value; }
            }

            [DisplayName("Check Module Serial No")]
            public bool CheckModuleSN
            {
                get { return _modulesn; }
                set { _modulesn = value; }
            }

            /*******************************************/
            public override string ToString()
            {
                return "Instrument - OTP Check Content";
            }

            /*******************************************/
            public OtpCheckContentStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Required by XmlSerializer; it sets the target to the instrument master before any
            /// stored values are applied.
            /// </summary>
            public OtpCheckContentStepPrototype()
            {
                TargetHw = NodeIds.InstrumentMaster;
            }

            /*******************************************/
            
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The step receives copies of the current values, so editing the prototype later
                // does not change a step already built.
                OtpCheckContentStep step = new OtpCheckContentStep(_dna2, TargetHw, CheckModuleSN, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OtpCheckContentStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
