using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.Instrument
{
    /// <summary>
    /// This step reads the contents of the OTP specified in its parameters.  Command responses are checked for
    /// any error flags, and if present an exception is thrown.  Successful execution makes the result available
    /// via this step's GetOutputOtpData method.  Each step instance supports one test at a time, but steps may be
    /// used in multiple simultaneous testing instances.
    /// </summary>
    public class OtpReadStep : IStep
    {
        // Description of this step
        public const string StepDescription = "Instrument - OTP Read";

        // Parameters
        private Dna2 _dna2;
        private bool _simulation;

        // Target and OTP id as defined by the enums from the Dna2DLib project
        private NodeIds _target;
        private OtpEntryId_e _otp_id;

        // The OTP contents read from the target
        private string _rtn_str;

        /// <summary>
        /// Constructor must receive instantiated DNA2 class
        /// </summary>
        public OtpReadStep(Dna2 dna2, NodeIds target, OtpEntryId_e otpid, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _target = target;
            _otp_id = otpid;
            _rtn_str = "";
        }

        /// <summary>
        /// Get the requested OTP data
        /// </summary>
        public string GetOutputOtpData()
        {
            // This is registered as the step's string output, so later steps read whatever the
            // last Execute stored.
            return _rtn_str;
        }

        /// <summary>
        /// Fills _rtn_str from the target's ident according to _otp_id. On failure the step throws
        /// and _rtn_str keeps its previous value, which is "" on a fresh instance.
        /// </summary>
        public async Task Execute()
        {
            Ident ident;
            string tohex;

            // Note: the ident is retrieved from the target node, even in simulation mode
            ident = await Utils.GetIdentForNode(_dna2.Client, _target);
            // A null ident means the target node gave no identification. The step fails here
            // before any OTP field is read.
            if (ident == null)
            {
                throw new StepFailedException(StepDescription, "Error received from target node.");
            }

            // Convert the dummy string for simulation purposes
            byte[] srcVal = BitConverter.GetBytes(7500144);
            tohex = "";
            foreach (var b in srcVal)
            {
                tohex = tohex + Convert.ToInt16(b);
                tohex = tohex + " ";
            }		
            
            // Convert the OTP data to the various data types
            switch (_otp_id)
            {
                // The CAN ID is reported as a hex string with a "0x" prefix. The other IDs are
                // returned as the ident strings unchanged.
                case OtpEntryId_e.CAN_ID:

                    // The whole ID is formatted as hex. For example, CanID 37 becomes "0x25".
                    _rtn_str = "0x" + ident.CanID.ToString("X");
                    break;

                case OtpEntryId_e.DIR_NUMBER:
                    _rtn_str = ident.DIR_Number;
                    break;

                case OtpEntryId_e.MATERIAL_NUMBER:
                    _rtn_str = ident.MaterialNumber;
                    break;

                case OtpEntryId_e.MODULE_SERIAL_NUMBER:
                    _rtn_str = ident.ModuleSerialNumber;
                    break;

                case OtpEntryId_e.SERIAL_NUMBER:
                    _rtn_str = ident.SerialNumber;
                    break;
                // Any enum value without a case fails the step instead of returning an empty
                // result.
                default:
                    throw new StepFailedException(StepDescription, "Incorrect OTP id.");
            }
        }//end of step execution
    }//end of class

    /// <summary>
    /// This factory defines the interface for an IStepFactory (see IStepFactory.cs for full details).
    /// </summary>
    public class OtpReadStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return OtpReadStep.StepDescription; }
        }

        internal OtpReadStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new OtpReadStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(OtpReadStepPrototype));
            // The "as" cast yields null for an unexpected root type, and the next line would then
            // throw.
            OtpReadStepPrototype prototype = serializer.Deserialize(dataStream) as OtpReadStepPrototype;
            // XmlSerializer does not restore _dna2. It must be set here, otherwise Instantiate
            // passes a null Dna2 to the step.
            prototype.Dna2 = _dna2; // tell the prototype where it came from so its Instantiate() method works correctly
            return prototype;
        }

        /// <summary>
        /// This class represents a prototype OtpReadStep instance.  It has all the properties of a
        /// step, and with the exception of customized serialization, works in the same way.
        /// </summary>
        public class OtpReadStepPrototype : IStepPrototype
        {
            private const string ResourceTagData = "OtpData";

            // Mandatory immutable reference back to the factory that created this prototype
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;
            private NodeIds _targethw;
            private OtpEntryId_e _targetotpid;
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            // Target module, retrieve otp id, and link to the OTP id data
            [DisplayName("OTP Target")]
            public NodeIds TargetHw
            {
                get { return _targethw; }
                set { _targethw = value; }
            }

            [DisplayName("OTP ID")]
            public OtpEntryId_e TargetOtpId
            {
                get { return _targetotpid; }
                set { _targetotpid = value; }
            }

            public override string ToString()
            {
                return OtpReadStep.StepDescription;
            }

            public OtpReadStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // Default constructor used during serialization 
            public OtpReadStepPrototype()
            {
                // These defaults apply to new prototypes and to the deserializer's instance before
                // the XML values overwrite them.
                TargetHw = NodeIds.InstrumentMaster;
                TargetOtpId = OtpEntryId_e.DIR_NUMBER;
            }
            #region IStepPrototype Members

            /// <summary>
            /// The Instantiate() method is the key value added by this class compared to a plain BasicStepPrototype class.
            /// This method returns an OtpReadStep new step instance (with possibly dynamicly determined
            /// input and output names) when the facility is ready to begin a new experiment.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each Instantiate builds a fresh step, so concurrent test runs do not share
                // _rtn_str.
                var step = new OtpReadStep(_dna2, TargetHw, TargetOtpId, Simulation);

                // The delegate is bound to this particular step instance, so the output tracks
                // that run only.
                visitor.DeclareStringOutput(step.GetOutputOtpData, "OTP data.", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OtpReadStepPrototype));
                // Only public read/write properties are written: Simulation, TargetHw and
                // TargetOtpId.
                serializer.Serialize(dataStream, this);
            }

            #endregion
        }//end of prototype class
    }//end of class
}//end of namespace
