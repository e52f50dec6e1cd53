using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using StepInterfaces.Exceptions;

namespace Dna2Components
{
    /// <summary>
    /// Sends SystemReset with the bootloader command to every board in turn, apart from the IDs
    /// that are not boards (broadcast, multicast groups, undefined, master placeholder, bus sentinel).
    /// </summary>
    public class ResetAllNodesIntoBootloaderStep : IStep
    {

        public const string StepDescription = "Misc - Reset All Nodes Into Bootloader";
        private readonly Dna2 _dna2;
        private readonly bool _simulation;
        private readonly List<NodeIds> _nodeIdsToExclude;
        private readonly uint _resetTimeoutMs = 1000;
       
        private readonly ulong _asyncId = 23456;       
       

        public ResetAllNodesIntoBootloaderStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _nodeIdsToExclude = new List<NodeIds> { NodeIds.Brodcast, NodeIds.MulticastGroup1, NodeIds.MulticastGroup2, NodeIds.MulticastGroup3,
                NodeIds.MulticastGroup4, NodeIds.MulticastGroup5, NodeIds.MulticastGroup6, NodeIds.MulticastGroup7, NodeIds.Undefined, NodeIds.MasterPlaceholder, NodeIds.BusSentinel };
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                var nodeIds = Dna2DLib.Utils.GetNodeIdList(_nodeIdsToExclude);

                foreach (var nodeId in nodeIds)
                {
                    var node = new NodeContainer(_dna2, nodeId);
                    // Every node uses the same async ID, because each call is answered before the
                    // next node is reset. The command is GlobalSvc's reset key.
                    var cmdResp = Dna2DLib.Utils.CheckForApiError(node.GlobalSvc.SystemReset((uint)SystemResetCmd_e.CMD_RESET_INTO_BOOT, _asyncId), StepDescription, "Reset node into bootloader.");
                    var resetStatus = cmdResp.ParameterByNameAsValue("ResetStatus").uint8;

                    // Any non-zero ResetStatus stops the loop, so nodes later in the list are left
                    // un-reset.
                    if (resetStatus != 0)
                    {
                        throw new StepFailedException(StepDescription, $"Failed to reset {nodeId.ToString()} - SystemReset status:{resetStatus}");
                    }


                }
            }
            // Runs in simulation too, giving the nodes time to reach the bootloader before the
            // next step.
            Thread.Sleep(500);
        }

        private void InitializeNodes()
        {
        }
    }
}
