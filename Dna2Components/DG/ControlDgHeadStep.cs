/*
 * Moves the DG head to a chosen on or off position and then waits a fixed time for the motion.
 * When not simulating, Execute builds the controller nodes and runs SetDGHead on a pool thread.
 * The 4-second sleep therefore blocks that thread and not the caller. A simulated run sends
 * nothing and returns at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    public class ControlDgHeadStep : IStep
    {
        /// <summary>
        /// When the step is not simulated, awaiting Execute takes at least these 4000 ms after the
        /// move command returns.
        /// </summary>
        private const int _headMoveTimeMs = 4000;
        public const string StepDescription = "DG - Control head position";
        private Dna2 _dna2;
        private readonly OnOff_e _dgHeadState;
        private bool _simulation;
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        #region Nodes

        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;

        #endregion

        public ControlDgHeadStep(Dna2 dna2, OnOff_e dgHeadState, bool simulation)
        {
            _dna2 = dna2;
            _dgHeadState = dgHeadState;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // Task.Run moves the blocking command and sleep off the calling thread, and the
                // await passes on any exception they throw.
                await Task.Run(new Action(SetDGHead));
            }
            else
            {
                // Simulation.
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }
        private void SetDGHead()
        {
            // The command goes to the fluidics controller. The cast sends the numeric value of the
            // OnOff_e member as the position, so that numbering must match what SetDGHead expects.
            Dna2DLib.Utils.CheckForApiError(
                DGFluidicsController.DGFluidicsController.SetDGHead((byte)_dgHeadState),
                StepDescription, $"Moving the DG head to the {_dgHeadState} position");
            Thread.Sleep(_headMoveTimeMs);
        }
    }
}
