/*
 * Asks the InstrumentMaster node to reinitialize its Zynq board processes and fails the step only
 * when the failure event is reported. Execute first resolves the node and checks its service. It
 * then arms an event set for the success and failure events before it sends the command, and
 * finally waits for either event.
 */
using System.Threading.Tasks;
using StepInterfaces;
using Dna2DLib;
using Dna2CSharp;
using StepInterfaces.Exceptions;
using NLog;

namespace Dna2Components.DR
{
    public class ReinitializeZynqStep : IStep
    {
        public const string StepDescription = "DR - Reinitialize the Zynq board processes";
        private readonly Dna2 _dna2;

        /// <summary>
        /// Set anew by InitializeNodes at the start of each Execute, so it is never read before
        /// that call has passed its null check.
        /// </summary>
        private NodeContainer InstrumentMaster;

        private readonly uint _timeout;
        private readonly bool _simulation;

        /// <summary> Resets the zynq </summary>
        public ReinitializeZynqStep(Dna2 dna2, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _timeout = timeout;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            InitializeNodes();

            LogManager.GetLogger("Dna2ClientLogger").Info("EventSet Timeout indicates passing state for step ReinitializeZynq and should not be viewed as an error.");
            var drReinitializeZynqEvents = new EventSet();
            drReinitializeZynqEvents.Add(new Event((NodeIds)InstrumentMaster.node.NodeId, (ServiceTypes)InstrumentMaster.InstrumentMasterSvc.ServiceTypeId, (byte)(Dna2InstrumentMasterServiceEvents.ReinitializeZynqSucceeded)));
            drReinitializeZynqEvents.Add(new Event((NodeIds)InstrumentMaster.node.NodeId, (ServiceTypes)InstrumentMaster.InstrumentMasterSvc.ServiceTypeId, (byte)(Dna2InstrumentMasterServiceEvents.ReinitializeZynqFailed)));
            // The set is activated before ReinitializeZynq is sent, so events raised right after
            // the command are already being watched.
            drReinitializeZynqEvents.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(InstrumentMaster.InstrumentMasterSvc.ReinitializeZynq(), StepDescription, $"Resetting the Zynq board processes");

            // Waits at most 10000 ms. Only the failure event fails the step; the success event or a
            // wait that ends with no event lets it pass.
            bool eventOccurred = drReinitializeZynqEvents.Wait(10000);
            // Only the first triggered event is inspected. With WaitTypes.Any the wait ends on
            // whichever of the two events arrives first.
            if (eventOccurred && drReinitializeZynqEvents.EventsTriggered[0].EventId == (byte)(Dna2InstrumentMasterServiceEvents.ReinitializeZynqFailed))
            {
                throw new StepFailedException(StepDescription, "Zynq reinitialization failed");
            }
        }

        /// <summary>
        /// Builds the container for the InstrumentMaster node and throws StepFailedException when
        /// its service is null, so Execute never sends the command to a missing service.
        /// </summary>
        private void InitializeNodes()
        {
            InstrumentMaster = new NodeContainer(_dna2, NodeIds.InstrumentMaster);
            if (InstrumentMaster.InstrumentMasterSvc == null)
            {
                throw new StepFailedException(StepDescription, "InstrumentMasterService is not available");
            }
        }
    }
}
