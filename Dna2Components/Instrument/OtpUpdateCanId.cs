using System;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.Instrument
{
    /// <summary>
    /// This step writes the specified OTP CAN ID using a modified version of the OtpWrite step.
    /// </summary>
    public class OtpUpdateCanIdStep : IStep
    {
        // Description of this step
        public const string StepDescription = "Instrument - OTP Update CAN ID";

        // Parameters
        private Dna2 _dna2;
        private bool _simulation;

        // Target, destination, and ID that the target should change to.
        private readonly NodeIds _target;
        private readonly NodeIds _destination;
        private readonly UInt32 _destinationCanId;

        /// <summary>
                 /// Constructor must receive instantiated Dna2 class
                 /// </summary>
        public OtpUpdateCanIdStep(Dna2 dna2, NodeIds target, NodeIds destination, UInt32 destinationCanId, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _target = target;
            _destination = destination;
            _destinationCanId = destinationCanId;
        }

        /// <summary>
        /// The order matters: check for the destination, then verify that a single target exists,
        /// then write. Skipping the first check would re-burn OTP on modules that are already
        /// updated.
        /// </summary>
        public async Task Execute()
        {
            byte data;//OTP CAN ID write Dbox return value.

            // In simulation nothing is written to the board and the step succeeds.
            if (_simulation)
                return;

            //Check to see if there is a non simulation target node
            if (_dna2.Client.GetNode(_destination) == null)
            {
                //Check to see if there is a simulation target node
                var vdi = _dna2.Client.GetNodeInfo();

                // NodeIds and the target enum are compared as integers. This assumes both use the
                // same numbering.
                var count = 0;
                foreach(var d in vdi)
                {
                    if((int)d.NodeId == (int)_target)
                    {
                        count++;
                    }
                }

                // Reprogramming needs exactly one target node. With none or several, it would be
                // unclear which module receives the new ID.
                if (count == 0)
                {
                    throw new StepFailedException(StepDescription, "No " + _target +
                        " node was detected.  Check the setup and rerun the step set.");
                }

                if (count > 1)
                {
                    throw new StepFailedException(StepDescription, count +" " + _target +
                    " nodes were detected.  Check the setup and rerun the step set.");
                }//end of checking if node was already detected  
            }
            else
            {
                // Destination node is already present, nothing to update
                return;
            }

            // The node count above came from GetNodeInfo. This lookup must also succeed before
            // writing, otherwise the step fails naming both nodes.
            if (_dna2.Client.GetNode(_target) != null)
            {
                // Program the CAN id of the module.
                string results_otp_cmd = "";
                // The ID is sent as one char holding its value, so only the low 16 bits survive.
                // For example, 37 becomes the single character U+0025.
                results_otp_cmd = results_otp_cmd + (char)_destinationCanId;
                var otpwrite = new OtpWrite();
                // The returned byte is not inspected here. Error handling is left to WriteOtp,
                // which receives the step description for its messages.
                data = await otpwrite.WriteOtp(_dna2, _target, OtpEntryId_e.CAN_ID, results_otp_cmd, StepDescription, "");
            }
            else
            {
                throw new StepFailedException(StepDescription, "Neither " + _destination + " nor "
                    + _target + " nodes were detected.");
            }//end of else
        }//end of step execution

        /// <summary>
        /// This returns double because the visitor only offers DeclareDoubleOutput for numbers.
        /// Every UInt32 value converts exactly.
        /// </summary>
        public double GetDestinationCanId()
        {
            return _destinationCanId;
        }

    }//end of step class

    /// <summary>
    /// This factory defines the interface for an IStepFactory (see IStepFactory.cs for full details).
    /// </summary>
    public class OtpUpdateCanIdStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return OtpUpdateCanIdStep.StepDescription; }
        }

        internal OtpUpdateCanIdStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new OtpUpdateCanIdStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(OtpUpdateCanIdStepPrototype));
            OtpUpdateCanIdStepPrototype prototype = serializer.Deserialize(dataStream) as OtpUpdateCanIdStepPrototype;
            // The Dna2 reference is not part of the XML and has to be reattached after loading.
            prototype.Dna2 = _dna2; // tell the prototype where it came from so its Instantiate() method works correctly
            return prototype;
        }

        /// <summary>
        /// This class represents a prototype OtpUpdateCanIdStep instance.  It has most of the properties of a
        /// step, and with the exception of customized serialization, works in the same way.
        /// </summary>
        public class OtpUpdateCanIdStepPrototype : IStepPrototype
        {
            private const string ResourceTagData = "OtpData";

            // Mandatory immutable reference back to the factory that created this prototype
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;
            private NodeIds _targethw;
            private NodeIds _destinationhw;
            private UInt32 _destinationcanid;
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            // Set simulation flag
            [DisplayName("Simulation")]
            [SimulationFlag()]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [DisplayName("Target Node")]
            public NodeIds TargetHw
            {
                get { return _targethw; }
                set { _targethw = value; }
            }

            [DisplayName("Destination Node")]
            public NodeIds DestinationHw
            {
                get { return _destinationhw; }
                set { _destinationhw = value; }
            }

            [DisplayName("Destination CAN Id")]
            public UInt32 DestinationCanId
            {
                get { return _destinationcanid; }
                set { _destinationcanid = value; }
            }

            public override string ToString()
            {
                return OtpUpdateCanIdStep.StepDescription;
            }

            public OtpUpdateCanIdStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public OtpUpdateCanIdStepPrototype()
            {
                // By default a module currently seen as the master placeholder is renamed to the
                // instrument master. The ID is the InstrumentMaster node id.
                TargetHw = NodeIds.MasterPlaceholder;
                DestinationHw = NodeIds.InstrumentMaster;
                DestinationCanId = (uint)NodeIds.InstrumentMaster;
            }
            #region IStepPrototype Members

            /// <summary>
            /// The Instantiate() method is the key value added by this class compared to a plain BasicStepPrototype class.
            /// This method returns an OtpUpdateCanIdStep new step instance (with possibly dynamicly determined
            /// input and output names) when the facility is ready to begin a new experiment.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new OtpUpdateCanIdStep(_dna2, TargetHw, DestinationHw, DestinationCanId, Simulation);

                // This output reports the configured ID even when Execute returned early without
                // writing.
                visitor.DeclareDoubleOutput(step.GetDestinationCanId, "CAN ID", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OtpUpdateCanIdStepPrototype));
                // The saved XML holds Simulation, TargetHw, DestinationHw and DestinationCanId.
                // The Dna2 link is never serialized.
                serializer.Serialize(dataStream, this);
            }

            #endregion
        }//end of prototype class
    }//end of class
}//end of namespace
