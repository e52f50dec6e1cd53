/*
 * Runs the oil trimming start sequence on the DG fluidics controller and reports a psi output. In
 * hardware mode Execute builds fresh node containers, waits for pressure and then vacuum
 * regulation, sets the pressure/vacuum selector from the sign of the requested value, writes the
 * target, starts the oil trimming PID and waits for the FINE_VACUUM_GOOD event from the local
 * controller. In simulation mode no device is touched.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using C1.Win.C1Chart;

namespace Dna2Components.DG
{
    public class StartOilTrimmingStep : StepInterfaces.IStep
    {
        #region Constants
        public const string StepDescription = "DG - Start oil trimming";
        #endregion

        #region Fields
        private Dna2 _dna2;
        private readonly float _pressureOrVacuum;
        private double _actualPsi;
        private bool _simulation;
        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;
        private C1Chart test = new C1Chart();
        #endregion
        
        #region Constructors
        public StartOilTrimmingStep(Dna2 dna2, double pressureOrVacuum, bool simulation)
        {
            _dna2 = dna2;
            // The prototype's double is narrowed to float once here; the same float drives both
            // the selector choice and the target that is sent.
            _pressureOrVacuum = (float)pressureOrVacuum;
            _simulation = simulation;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Supplies the step's declared double output; Execute sets the field to 0 in both the
        /// simulated and the hardware path.
        /// </summary>
        public double GetOutputActualPsi()
        {
            return _actualPsi;
        }

        public async Task Execute()
        {
            if (_simulation)
            {
                _actualPsi = 0;
            }
            else
            {
                InitializeNodes();
                // A 20000 ms timeout. The pressure wait, the vacuum wait and the event wait all
                // use this one token, so time spent regulating shortens what is left for the
                // event.
                var cts = new CancellationTokenSource(20000);
                await DG_Utils.RegulatePressure(cts.Token, DGFluidicsController.DGFluidicsController, _dna2);
                await DG_Utils.RegulateVacuum(cts.Token, DGFluidicsController.DGFluidicsController, _dna2);

                // set the oil trimming pressure/vacuum selector
                if (_pressureOrVacuum > 0.0)
                {
                    // Reached only for strictly positive values, for example 2.5. Zero, which is
                    // the prototype's default, and negatives such as -3 fall to the else branch
                    // and send 0.
                    Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector(1),
                                                    StepDescription,
                                                    "setting oil trimming pressure/vacuum selector to ON");
                }
                else
                {
                    Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector(0),
                                                    StepDescription,
                                                    "setting oil trimming pressure/vacuum selector to OFF");
                }

                // set the target pressure/vacuum
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.TargetVacuumValue(_pressureOrVacuum),
                                                StepDescription,
                                                "setting the target oil trimming pressure");

                // start PID
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StartPid(),
                                                StepDescription,
                                                "starting oil trimming PID");

                // build event to wait for
                var timeout = new Event(NodeIds.DGLocalController, ServiceTypes.DGOilTrimming, (byte)DGFluidicsControllerEvents.FINE_VACUUM_GOOD);

                // start watching for event
                var eventWatcherTask = _dna2.Callback.WaitForEvent(timeout, cts.Token);

                // wait for event or timeout cancellation
                var completedTask = await Task.WhenAny(eventWatcherTask);

                // The reported psi is fixed at 0 here and is not read back from the device before
                // the timeout check.
                _actualPsi = 0;

                // The wait gives false when the token ran out before the target was reached.
                if (!await completedTask)
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Timeout while waiting for the oil trimming target");
            }
        }

        /// <summary>
        /// Called at the start of each hardware run, so simulated runs never create node
        /// containers; a new pair is built on every run.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }
        #endregion
    }
}
