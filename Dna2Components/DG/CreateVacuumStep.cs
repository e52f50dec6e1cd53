/*
 * Pumps the DG fluidics controller down to a target vacuum and reports whether it got there.
 * Execute either records success in simulation or builds the node container and runs the blocking
 * CreateVacuum loop on a pool thread through Task.Run. CreateVacuum reads the coarse vacuum and
 * stops at once if the target is already met. Otherwise it starts the air pump, opens the vacuum
 * valve and polls until the target or the timeout is reached, then switches the pump off. The
 * outcome is kept in _targetAchieved, which GetOutputTargetAchieved hands to whoever reads the
 * step's output after Execute.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;


namespace Dna2Components.DG
{
    public class CreateVacuumStep : IStep
    {
        public const string StepDescription = "DG - Generate vacuum";


        private Dna2 _dna2;
        private readonly double _targetPressure;
        private readonly int _timeout;
        /// <summary>
        /// Set only by Execute in simulation and by CreateVacuum, which first resets it to false so
        /// a result from an earlier run is never reported.
        /// </summary>
        private bool _targetAchieved;
        private bool _simulation;

        private NodeContainer DGFluidicsController;

        public CreateVacuumStep(Dna2 dna2, double targetPressure, int timeout, bool simulation)
        {
            _dna2 = dna2;
            _targetPressure = targetPressure;
            _timeout = timeout;
            _simulation = simulation;
        }

        public bool GetOutputTargetAchieved() { return _targetAchieved; }

        async public Task Execute()
        {
            if (_simulation)
            {
                // Test result: the target vacuum is achieved (simulation, success)
                _targetAchieved = true;
                return;
            }

            // Must run before CreateVacuum, which dereferences the container assigned here.
            InitializeNodes();
            await Task.Run(CreateVacuum);
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void CreateVacuum()
        {
            Response r;

            _targetAchieved = false;

            // Read initial air pressure
            r = Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarseVacuum(), StepDescription, "getting the vacuum value");
            double measuredPressure = DG_Utils.RawToVacuum(r.ParameterByNameAsDecimal("value"));
            // Early exit: a first reading at or below the target counts as success without opening
            // the valve, though the pump is still sent an off command.
            if (measuredPressure <= _targetPressure)
            {
                _targetAchieved = true;
                Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetAirPump(0), StepDescription, "turning off the air pump");
                return;
            }

            try
            {
                // Turn on air pump
                Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetAirPump(1), StepDescription, "turning on the air pump");

                // Pause to let the air pump stabilize
                System.Threading.Thread.Sleep(500);

                // Turn on vacuum
                Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetVacuumValve(1), StepDescription, "setting the vacuum valve state to On");

                int elapsedTime = 0;
                // Timeout is in seconds and each pass sleeps 100 ms, so the cap is Timeout*10
                // passes; for example Timeout 30 allows at most 300 readings, about 30 s plus call
                // time. With Timeout 0 the loop never runs and the result comes from the first
                // reading, which was already above the target, so it is false.
                while (measuredPressure >= _targetPressure && elapsedTime < _timeout * 10)
                {
                    System.Threading.Thread.Sleep(100);
                    elapsedTime++;

                    r = Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarseVacuum(), StepDescription, "getting the coarse vacuum value");
                    measuredPressure = DG_Utils.RawToVacuum(r.ParameterByNameAsDecimal("value"));
                }

                // Test was successful if we achieved the target pressure in the specified time period
                _targetAchieved = measuredPressure <= _targetPressure;
            }
            finally
            {
                // ALWAYS turn off air pump at end, also when a command or reading above fails
                Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetAirPump(0), StepDescription, "turning off the air pump");
            }

        }
    }
}
