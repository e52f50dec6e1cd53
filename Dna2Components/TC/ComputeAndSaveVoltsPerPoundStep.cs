/*
 * Computes and stores the TC load-cell calibration and sets the kill-switch threshold. Execute
 * averages three volts-per-pound inputs, writes that value and the zero-load voltage to the TC
 * service, and saves the configuration. It then derives the kill-switch voltage and rejects
 * anything above 3.3 V. The threshold, converted to DAC counts, is written only after an unlock
 * call reports the DAC as unlocked, and the DAC is locked again afterwards. The two getters expose
 * the average and the threshold voltage to later steps.
 */
namespace Dna2Components.TC
{
    using System.Threading.Tasks;

    using Dna2DLib;

    using StepInterfaces;
    using StepInterfaces.Exceptions;

    public class ComputeAndSaveVoltsPerPoundStep : IStep
    {
        public const string StepDescription = "TC - Configure the volts per pound";
        Dna2 _dna2;
        /// <summary>
        /// These input sources are read with Get when Execute runs, not when the step is built.
        /// </summary>
        IInputSource<double> _firstVoltsPerPound;
        IInputSource<double> _secondVoltsPerPound;
        IInputSource<double> _thirdVoltsPerPound;
        IInputSource<double> _voltageAt0Lbs;

        double _voltsPerPound;
        double _killSwitchMaxForce;
        /// <summary>
        /// DAC counts for the kill switch; stays 0 in simulation.
        /// </summary>
        ushort _KillSwitchCounts;
        bool _simulation;

        NodeContainer TCLocalController;

        public ComputeAndSaveVoltsPerPoundStep(
            Dna2 dna2,
            IInputSource<double> firstVoltsPerPound,
            IInputSource<double> secondVoltsPerPound,
            IInputSource<double> thirdVoltsPerPound, 
            IInputSource<double> voltageAt0Lbs,
            double killSwitchMaxForce,
            bool simulation)
        {
            _dna2 = dna2;
            _firstVoltsPerPound = firstVoltsPerPound;
            _secondVoltsPerPound = secondVoltsPerPound;
            _thirdVoltsPerPound = thirdVoltsPerPound;
            _killSwitchMaxForce = killSwitchMaxForce;
            _voltageAt0Lbs = voltageAt0Lbs;
            _simulation = simulation;
            _KillSwitchCounts = 0;
            _voltsPerPound = 0;
        }

        /// <summary>
        /// Get the output volts per pound
        /// </summary>
        /// <returns>volts</returns>
        public double GetOutputVoltsPerPound()
        {
            return _voltsPerPound;
        }

        /// <summary>
        /// Get the kill switch voltage
        /// </summary>
        /// <returns>volts</returns>
        public double GetKillSwitchVolts()
        {
            // Example: 0.03 V/lb, a 50 lbf maximum and 0.5 V at 0 lbs give 1.5 + 0.5 = 2.0 V. In
            // simulation the slope is 0, so the result is just the zero-load voltage.
            return (_voltsPerPound * _killSwitchMaxForce) + _voltageAt0Lbs.Get();
        }

        /// <summary>
        /// Executes this step.
        /// </summary>
        /// <returns>An awaitable task</returns>
        public async Task Execute()
        {
            Response response;
            byte digitalPotLock;

            if(_simulation == true)
            {
                // Simulation sends nothing to the TC and leaves both the slope and the counts at
                // zero.
                _voltsPerPound = 0;
                _KillSwitchCounts = 0;
            }
            else
            {
                InitializeNodes();

                // Average of the three volts per pound readings
                _voltsPerPound = (_firstVoltsPerPound.Get() + _secondVoltsPerPound.Get() + _thirdVoltsPerPound.Get()) / 3;

                Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb((float)_voltsPerPound), 
                    StepDescription, "setting the volts/lb to " + _voltsPerPound);

                // Load cell should see 0
                Utils.CheckForApiError(TCLocalController.TcService.StrainVoltsNoLoad((float)_voltageAt0Lbs.Get()),
                    StepDescription, "setting the StrainVoltsNoLoad to " + _voltageAt0Lbs.Get());

                Utils.CheckForApiError(TCLocalController.TcService.SaveConfig(),
                    StepDescription, "saving the TC configuration");

                // The range check comes after SaveConfig, so a rejected threshold still leaves the
                // new volts/lb and no-load voltage saved on the TC.
                if(GetKillSwitchVolts() > 3.3)
                {
                    throw new StepFailedException(StepDescription, "Killswitch Setting is out of range");
                }
                
                // Converts the maximum force to DAC counts using the same slope and zero-load
                // voltage as the voltage check above.
                _KillSwitchCounts = TC_Utils.DacPoundsToCounts(_killSwitchMaxForce, _voltsPerPound, _voltageAt0Lbs.Get());

                // Need to unlock in order to update DNA's slow changing state
                response = Utils.CheckForApiError(TCLocalController.TCLocalController.UnlockKillSwitchDac(0xF01A6B4E),
                    StepDescription, "setting the TC volts per pound");

                // Verify the TC is unlocked
                digitalPotLock = response.ParameterByNameAsValue("Status").uint8;

                // The count is written, and the DAC then locked, only when the unlock status is
                // Unlocked; any other status stops the step before anything is written.
                if (digitalPotLock == (byte)DevLockStatus.Unlocked)
                {
                    // Write the pounds converted to DAC counts
                    Utils.CheckForApiError(TCLocalController.TCLocalController.WriteKillSwitchDacValue(_KillSwitchCounts),
                    StepDescription, "writing the wiper value to TC");

                    // Lock the TC with the digital POT
                    Utils.CheckForApiError(TCLocalController.TCLocalController.LockKillSwitchDac(), StepDescription, "locking the digital POT");
                }
                else
                {
                    throw new StepFailedException(StepDescription, "could not set digital pot");
                }
            }
        }

        void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            // Both services on the TC node are needed; if either is missing, the step stops before
            // any value is computed or sent.
            if (TCLocalController.TCLocalController == null)
            {
                throw new StepFailedException(StepDescription, "TCLocalController service is not available.");
            }

            if (TCLocalController.TcService == null)
            {
                throw new StepFailedException(StepDescription, "TcService service is not available");
            }
        }
    }
}
