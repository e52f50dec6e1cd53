/*
 * Creates, saves and reloads the settings for the CAN ID verification step and builds that step
 * from them. The factory keeps a Dna2 reference and attaches it to each prototype, in CreateNew
 * and again after XML deserialization, since the XML never holds it. The prototype stores only the
 * simulation flag and the target node. The expected CAN ID is not a stored setting but an input
 * declared through the visitor each time Instantiate runs.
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
    public class OtpVerifyCanIdStepFactory : IStepFactory
    {
        /// <summary>
        /// Set once in the constructor and given to every prototype this factory produces.
        /// </summary>
        private Dna2 _dna2;

        /******************************************************************************/
        public string Description { get { return "Instrument - OTP Verify CAN Id"; } }

        /*******************************************/
        internal OtpVerifyCanIdStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /*******************************************/
        public IStepPrototype CreateNew()
        {
            return new OtpVerifyCanIdStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(OtpVerifyCanIdStepPrototype));
            var stepPrototype = serializer.Deserialize(dataStream) as OtpVerifyCanIdStepPrototype;
            // This restores the reference the XML cannot carry; without it the step would receive
            // a null Dna2, and its Execute would throw when it reaches the client.
            stepPrototype.Dna2 = _dna2;
            return stepPrototype;
        }
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/
        /******************************************************************************/


        public class OtpVerifyCanIdStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Private, with only an internal setter, so XmlSerializer, which handles public
            /// members only, leaves it out.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation = false;
            private NodeIds _target = NodeIds.InstrumentMaster;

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

            /*******************************************/
            public override string ToString()
            {
                return "Instrument - OTP Verify CAN Id";
            }

            /*******************************************/
            public OtpVerifyCanIdStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Public and parameterless so XmlSerializer can build the object before it sets the
            /// stored values.
            /// </summary>
            public OtpVerifyCanIdStepPrototype()
            {
                TargetHw = NodeIds.InstrumentMaster;
            }

            /*******************************************/
            
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Every call declares a double input named Expected CAN Id; the step keeps the
                // returned source and reads its value only when it executes.
                OtpVerifyCanIdStep step = new OtpVerifyCanIdStep(_dna2, 
                    TargetHw,
                    visitor.DeclareDoubleInput("Expected CAN Id"),
                    Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OtpVerifyCanIdStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
