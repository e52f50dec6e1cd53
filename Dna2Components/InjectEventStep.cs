/*
 * Sends a QP test event to one chosen CAN node through GlobalSvc after checking that the node ID
 * and the event ID are usable. The event goes out together with its bitwise complement, which the
 * constructor derives, and with a fixed async ID. The checks run before the simulation test, so a
 * bad configuration fails even when nothing is sent. Only a real run builds the node container and
 * calls the node.
 */
using Dna2DLib;
using Newtonsoft.Json;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components
{
    public class InjectEventStep : IStep
    {
        // ---------------------------------------------------------------
        // Data Members
        //
        // ------------------------------------------------------
        // Constants
        //
        public const string StepDescription = "Misc - Inject QP Event for testing";

        // ------------------------------------------------------
        // Injected
        //
        private readonly Dna2 _dna2;
        /// <summary>
        /// The target node ID, taken as configured; Execute range-checks it before anything is
        /// sent.
        /// </summary>
        private readonly NodeIds _nodeAddress;
        private readonly byte _EventID;
        /// <summary>
        /// Bitwise complement of the event ID; for example, 0x05 gives 0xFA.
        /// </summary>
        private readonly byte _nEventID;
        private readonly bool _simulation;

        // ------------------------------------------------------
        // internal
        private const ulong _asyncId = 306742305;
        const byte _qp_user_signals_start = 4; // QP signals 0 - 3 used internally.
        /// <summary>
        /// Built only in a real run, by InitializeNodes.
        /// </summary>
        private NodeContainer _Node;


        public InjectEventStep(Dna2 dna2, NodeIds nodeAddress, byte eventID, bool simulation)
        {
            _dna2 = dna2;
            _nodeAddress = nodeAddress;
            _EventID = eventID;
            _nEventID = (byte)(eventID ^ 0xFF);
            _simulation = simulation;
        }

        /// <summary>
        /// Checks run in order: reserved node IDs are rejected first, then IDs outside the board
        /// range, then reserved QP signals, and last the event/complement pair.
        /// </summary>
        public async Task Execute()
        {
            //Valid range of given NodeAddress: the board nodes, from 0x40 up to the bus sentinel
            if (_nodeAddress == NodeIds.Brodcast || _nodeAddress == NodeIds.Undefined)
            {
                throw new StepFailedException(StepDescription, "Node does not support Event Injection. Node: " + _nodeAddress.ToString() + ".");
            }
            // This relies on the enum order: any value below MasterPlaceholder or above
            // BusSentinel is rejected, and both ends count as valid.
            if(_nodeAddress < NodeIds.MasterPlaceholder || _nodeAddress > NodeIds.BusSentinel) {
                throw new StepFailedException(StepDescription, "Invalid CAN ID for Event Injection: " + _nodeAddress.ToString() + ".");
            }
            // User signals start at 4, so event IDs 0 to 3 fail here and 4 to 255 pass.
            if(_EventID < _qp_user_signals_start) {
                throw new StepFailedException(StepDescription, "Invalid QP Event for Event Injection: " + _EventID.ToString() + ".");
            }

            // Checks that the pair is a true complement: 0x05 | 0xFA is 0xFF and 0x05 & 0xFA is
            // 0x00, so the pair built by the constructor passes both tests.
            if (0xFF != (_EventID | _nEventID) || ((_EventID & _nEventID) != 0x00)) {
                throw new StepFailedException(StepDescription, "Malformed data: _EventID != ~_nEventID");
            }

            if (!_simulation)
            {
                // Obtaining CAN Node object. 
                InitializeNodes();

                //Call the Inject Event Command
                var r = Dna2DLib.Utils.CheckForApiError(_Node.GlobalSvc.InjectEventForTesting(_EventID, _nEventID, _asyncId), StepDescription, "Injecting QP event" + _EventID.ToString() + " to Node " + _nodeAddress.ToString() + ".");

                // A reply that gets through CheckForApiError can still carry a status other than
                // OK, and that also fails the step.
                if (r.Status != CommunicationStatus.OK)
                {
                    throw new StepFailedException(StepDescription, "Inject Event failed for event " + _EventID.ToString() + " to Node " + _nodeAddress.ToString() + ".");
                }
            }
        }

        private void InitializeNodes()
        {
            _Node = new NodeContainer(_dna2, _nodeAddress);

            // InjectEventForTesting is called on GlobalSvc, so a node without that service fails
            // here before any command is sent.
            if (_Node.GlobalSvc == null)
            {
                throw new StepFailedException(StepDescription, $"{_nodeAddress} GlobalSvc service not available");
            }
        }
    }
}
