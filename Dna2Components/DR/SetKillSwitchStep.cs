/*
 * Sets the DR kill-switch level by converting a load limit in pounds to volts with the load cell's
 * volts-per-pound reading and writing it to a digital pot on the Z axis. Values above 3.3 V are
 * refused before the pot is touched. The write follows a fixed order: unlock the pot, write the
 * wiper, lock, then save the config; if the unlock reply is not "unlocked", nothing is written.
 * The old wiper value is read first only to show old and new settings afterwards, and simulation
 * skips all hardware calls.
 */
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step that sets the kill switch limit for DR
    /// </summary>
    public class SetKillSwitchStep : IStep
    {
        /// <summary>
        /// A string that describes the step to the end user
        /// </summary>
        public const string StepDescription = "DR - Set killswitch";

        /// <summary>
        /// Upper limit on the converted voltage; at 0.5 V/lb the largest threshold accepted is 3.3
        /// / 0.5 = 6.6 lb, the figure shown in the error text.
        /// </summary>
        private const double MaxKillSwitchVolts = 3.3;

        private Dna2 _dna2;
        private readonly double _killSwitchThreshold;
        private bool _simulation;
        private NodeContainer DRMaster;
        private NodeContainer DRZAxis;

        /// <summary>
        /// The construtor for the step. This class is instantiated using variables defined in the StepFactory
        /// </summary>
        /// <param name="dna2">A reference to the current instance of dna2.</param>
        /// <param name="killSwitchThreshold">The value to write to the killswitch</param>
        /// <param name="simulation">If true the step will simulate instead of executing the actual step</param>
        public SetKillSwitchStep(Dna2 dna2, double killSwitchThreshold, bool simulation)
        {
            _dna2 = dna2;
            _killSwitchThreshold = killSwitchThreshold;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();

                var response =
                    Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription, "getting the DR loadcell volts/lb");
                var VoltsPerPound = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                response = Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription, "getting the wiper value");
                // Counts pass through int and then ushort before conversion; this old value feeds
                // only the final message.
                var ReadKillSwitchCounts = (int) response.ParameterByNameAsDecimal("Value");
                var ReadKillSwitchVolts = Utils.CountsToVolts((ushort) ReadKillSwitchCounts);

                // Pounds times volts per pound gives the target; 5 lb at 0.5 V/lb is 2.5 V, which
                // passes the 3.3 V check.
                var KillSwitchVolts = _killSwitchThreshold*VoltsPerPound;

                if (KillSwitchVolts > MaxKillSwitchVolts)
                {
                    var MoreThanStr = "Kill switch msx load can not be more than " +
                                      (MaxKillSwitchVolts/VoltsPerPound).ToString("F4") + " lb.";
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, MoreThanStr);
                }


                // API errors throw here, but a reply without an error can still report a lock
                // state other than unlocked, which the else branch turns into a failure.
                response = Utils.CheckForApiError(DRZAxis.DRZAxis.UnlockDigitalPot((uint) DIGITAL_POT_ADDRESSES.KILL_SWITCH),
                    StepDescription, "unlocking the digital pot");
                var LockState = response.ParameterByNameAsValue("Status").uint8;
                if (LockState == (byte) DIGITAL_POT_LOCK_STATE.UNLOCKED)
                {
                    Utils.CheckForApiError(
                        DRZAxis.DRZAxis.WriteWiperValue(Utils.VoltsToCounts(KillSwitchVolts)),
                        StepDescription, "writing the wiper value to DR");
                    // Lock and save run only after the wiper write succeeds; an error in any of
                    // the three throws before the message is shown.
                    Utils.CheckForApiError(DRZAxis.DRZAxis.LockDigitalPot(), StepDescription, "locking the digital POT");
                    Utils.CheckForApiError(DRZAxis.DRZAxis.SaveConfig(), StepDescription, "saving updated configuration");
                    System.Windows.Forms.MessageBox.Show("Old kill switch = " + ReadKillSwitchVolts.ToString("F4") +
                                                         " volts\nOld kill switch = " +
                                                         (ReadKillSwitchVolts/VoltsPerPound).ToString("F4") +
                                                         " lb\nNew kill switch = " + KillSwitchVolts.ToString("F4") +
                                                         " volts\nNew kill switch = " +
                                                         (KillSwitchVolts/VoltsPerPound).ToString("F4") + " lb");
                }
                else
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription,
                        "could not set digital pot");
                }
            }
        }

        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }
    }
}
