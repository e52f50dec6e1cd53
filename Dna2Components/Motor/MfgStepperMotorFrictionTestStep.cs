using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces.Exceptions;

namespace Dna2Components.Motor
{
    /// <summary>
    /// Step to do manufacturers friction test for stepper motors
    /// </summary>
    /// <seealso cref="StepInterfaces.IStep" />
    public class MfgStepperMotorFrictionTestStep : StepInterfaces.IStep
    {
        /// <summary>
        /// Description of the step.
        /// </summary>
        public const string StepDescription = "Motor - Mfg friction test";

        /// <summary>
        /// The instrument handle comes from the constructor; every node the test drives is built
        /// from it in InitializeNodes.
        /// </summary>
        private Dna2 _dna2;
        private readonly Dna2DLib.Axes _axisToTest;
        private readonly float _percentageOfKValues;
        private readonly uint _positiveDistance;
        private readonly uint _negativeDistance;
        /// <summary>
        /// Number of equal moves each full-range pass is split into; a value of zero makes MoveAxis
        /// divide by zero.
        /// </summary>
        private readonly uint _numChunks;

        /// <summary>
        /// Drive strengths read from the axis before the test, written back by EndFrictionTest on
        /// every exit that reaches it.
        /// </summary>
        private float _kValAccel;
        private float _kValDecel;
        private float _kValRun;
        private readonly bool _simulation;

        /// <summary>
        /// Set by InitializeNodes at the start of Execute; stays null until then, so nothing may
        /// touch it earlier.
        /// </summary>
        private NodeContainer Axis;

        /// <summary>
        /// Initializes a new instance of the <see cref="MfgStepperMotorFrictionTestStep" /> class.
        /// </summary>
        /// <param name="dna2">The dna2 that will perform the operation.</param>
        /// <param name="axisToTest">The axis to test.</param>
        /// <param name="percentageOfKValues">The percentage of K values.</param>
        /// <param name="positiveDistance">The distance away from home.</param>
        /// <param name="negativeDistance">The distance past home.</param>
        /// <param name="numChunks">Number of chunks.</param>
        /// <param name="simulation">if set to <c>true</c> [simulation].</param>
        public MfgStepperMotorFrictionTestStep(Dna2 dna2, Dna2DLib.Axes axisToTest, float percentageOfKValues,
            uint positiveDistance, uint negativeDistance, uint numChunks, bool simulation)
        {
            _dna2 = dna2;

            _axisToTest = axisToTest;
            _percentageOfKValues = percentageOfKValues;
            _positiveDistance = positiveDistance;
            _negativeDistance = negativeDistance;
            _numChunks = numChunks;
            _simulation = simulation;
        }

        /// <summary>
        /// Do the action that the step is supposed to do.
        /// </summary>
        /// <returns>
        /// Task that allows waiting until this asynchronous method has completed
        /// </returns>
        /// <exception cref="StepFailedException">Error running friction test.</exception>
        public Task Execute()
        {
            // The transporter cart gets a shorter timeout than every other axis; the same value is
            // also used for every move, not only homing.
            uint homingTimeout;

            // Find out what our step timeout will be for homing
            if (_axisToTest == Dna2DLib.Axes.TransporterCart)
            {
                homingTimeout = 2500;
            }
            else
            {
                homingTimeout = 30000;
            }

            // Initialize the axis that we need to home.
            InitializeNodes(_axisToTest);

            // Get the initial kvals so we can go back to them after the test.
            Response lRes = Utils.CheckForApiError(Axis.Axis.KValAcceleration(), StepDescription, "getting KValAcceleration");
            // Originals must be read before the scaled values are written, or the restore would
            // put back the reduced strengths.
            _kValAccel = lRes.ParameterByNameAsDecimal("KValAcceleration");

            lRes = Utils.CheckForApiError(Axis.Axis.KValDeceleration(), StepDescription, "getting KValDeceleration");
            _kValDecel = lRes.ParameterByNameAsDecimal("KValDeceleration");

            lRes = Utils.CheckForApiError(Axis.Axis.KValRun(), StepDescription, "getting KValRun");
            _kValRun = lRes.ParameterByNameAsDecimal("KValRun");

            // Calculate the new KValues
            float percentage = _percentageOfKValues / 100;
            lRes = Utils.CheckForApiError(Axis.Axis.KValAcceleration(_kValAccel * percentage), StepDescription, "modifying KValAcceleration");
            lRes = Utils.CheckForApiError(Axis.Axis.KValDeceleration(_kValDecel * percentage), StepDescription, "modifying KValDeceleration");
            lRes = Utils.CheckForApiError(Axis.Axis.KValRun(_kValRun * percentage), StepDescription, "modifying KValRun");

            // Reinitialize the device with these new settings
            lRes = Utils.CheckForApiError(Axis.Axis.ReinitDeviceWH(), StepDescription, "reinitializing the motor");

            byte homeDir = MotorUtils.Direction(_axisToTest);
            // Moving away from home uses the opposite direction byte, assuming directions are only
            // 0 or 1.
            byte moveDir = (homeDir == 0) ? (byte)1 : (byte)0;

            bool done = false;
            // Full travel in microsteps is the distance away from home plus the distance past
            // home, e.g. 20 mm + 0 mm gives the microstep count for 20 mm.
            uint totalAllowedMoveDistance = MotorUtils.MmToMicroSteps(_axisToTest, _positiveDistance + _negativeDistance);
            AxisEvents lastError = AxisEvents.AxisSettled;
            // One pass of this loop is one trial; it repeats while the operator answers Yes.
            while (!done)
            {
                // Try and home
                lastError = MotorUtils.HomeAxis(Axis.NodeId, Axis.Axis, homeDir, MotorUtils.HomingSpeed(_axisToTest),
                        homingTimeout, StepDescription);

                // This var will allow us to know if someone cancel's or if the trial was a success
                System.Windows.Forms.DialogResult dialogResult;

                // If we succeeded in the home
                if (lastError == AxisEvents.AxisHomed)
                {
                    // Move the motor off the limit switch
                    lastError = MoveAxis(Axis.NodeId, Axis.Axis, moveDir, MotorUtils.MmToMicroSteps(_axisToTest, _negativeDistance), 1, homingTimeout);

                    // If we successfully moved the axis off the homing sensor, try to move and back and forth the distance of the range of motion
                    // once for each chunk
                    if (lastError == AxisEvents.AxisSettled)
                    {
                        // Travel toward home over the full range, split into _numChunks moves;
                        // each later move runs only if the previous one succeeded.
                        lastError = MoveAxis(Axis.NodeId, Axis.Axis, homeDir, totalAllowedMoveDistance, _numChunks, homingTimeout);

                        if (lastError == AxisEvents.AxisSettled)
                        {
                            lastError = MoveAxis(Axis.NodeId, Axis.Axis, moveDir, totalAllowedMoveDistance, _numChunks, homingTimeout);

                            // Move the axis back so that the home limit switch is still relative to the endpoint
                            if (lastError == AxisEvents.AxisSettled)
                            {
                                // Returns the axis to the spot reached after the first offset
                                // move, so the next trial starts from the same place relative to
                                // the limit switch.
                                lastError = MoveAxis(Axis.NodeId, Axis.Axis, homeDir, MotorUtils.MmToMicroSteps(_axisToTest, _negativeDistance), 1, homingTimeout);
                            }
                        }
                    }

                    // Ask the user if they would like to do another trial
                    if (lastError == AxisEvents.AxisSettled)
                    {
                        dialogResult = System.Windows.Forms.MessageBox.Show("Friction trial was successful.  Do you want to run another trial?",
                            "Trial Successful", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                    }
                    else
                    {
                        dialogResult = System.Windows.Forms.MessageBox.Show("Friction trial failed.  Do you want to make adjustments and try again?",
                            "Trial Failed", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                    }
                }
                // If we fail in the home, ask if the user would like to try again
                else
                {
                    dialogResult = System.Windows.Forms.MessageBox.Show("Unable to home axis.  Do you want to make adjustments and try again?", "Homing Failed",
                        System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                }

                // If the user wants to quit, break out of the while loop
                if (dialogResult == System.Windows.Forms.DialogResult.No)
                {
                    // No ends the loop with lastError from the last trial, so a failed trial still
                    // fails the step below.
                    done = true;
                }
                // If the user cancels the step, end the friction test, and throw a step canceled exception
                else if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    // The K values are restored before throwing, since nothing after this point
                    // would run.
                    EndFrictionTest();
                    throw new StepCanceledException(StepDescription);
                }
            }

            // If the last error was that a move failed or a home failed, end the friction test and throw a step failed exception
            if (lastError != AxisEvents.AxisSettled)
            {
                // Restoring happens before the exception so the axis does not keep its reduced
                // drive strength.
                EndFrictionTest();
                throw new StepFailedException(StepDescription, "Friction test failed.");
            }

            // Otherwise, move the axis back (in case a final trial was canceled) and complete the step.
            lastError = MoveAxis(Axis.NodeId, Axis.Axis, moveDir, MotorUtils.MmToMicroSteps(_axisToTest, _negativeDistance), 1, homingTimeout);

            if (lastError == AxisEvents.AxisSettled)
            {
                lastError = MoveAxis(Axis.NodeId, Axis.Axis, homeDir, totalAllowedMoveDistance, _numChunks, homingTimeout);

                if (lastError == AxisEvents.AxisSettled)
                {
                    lastError = MoveAxis(Axis.NodeId, Axis.Axis, moveDir, totalAllowedMoveDistance, _numChunks, homingTimeout);

                    // Move the axis back so that the home limit switch is still relative to the endpoint
                    if (lastError == AxisEvents.AxisSettled)
                    {
                        lastError = MoveAxis(Axis.NodeId, Axis.Axis, homeDir, MotorUtils.MmToMicroSteps(_axisToTest, _negativeDistance), 1, homingTimeout);
                    }
                }
            }

            // Restored before the result is checked, so the axis has its original K values whether
            // or not the throw below happens.
            EndFrictionTest();
            if (lastError != AxisEvents.AxisSettled)
            {
                throw new StepFailedException(StepDescription, "Friction test failed.");
            }

            // Homing happens again at full drive strength; its result is ignored and cannot fail
            // the step.
            MotorUtils.HomeAxis(Axis.NodeId, Axis.Axis, homeDir, MotorUtils.HomingSpeed(_axisToTest),
                        homingTimeout, StepDescription);
            
            return Task.FromResult<object>(null);
        }

        private AxisEvents MoveAxis(NodeIds nodeId, Axis axis, byte direction, uint distance, uint numChunks, uint timeout)
        {
            // A zero distance is a no-op success, which covers a distance past home of 0 mm.
            if (distance == 0)
            {
                return AxisEvents.AxisSettled;
            }

            // Integer division drops the remainder, e.g. 1000 microsteps in 3 chunks moves 333
            // three times, 999 in total.
            uint distancePerChunk = distance / numChunks;
            AxisEvents lastResult = AxisEvents.AxisSettled;
            // Stops at the first chunk that does not return Success and reports that result.
            for (int chunk = 0; lastResult == AxisEvents.AxisSettled && chunk < numChunks; chunk++)
            {
                lastResult = MotorUtils.MoveAxis(nodeId, axis, direction, distancePerChunk, timeout, StepDescription);
            }

            return lastResult;
        }

        private void EndFrictionTest()
        {
            // Writes the values saved at the start of Execute, so this must not run before they
            // were read.
            Response response = Utils.CheckForApiError(Axis.Axis.KValAcceleration(_kValAccel), StepDescription, "modifying KValAcceleration");
            response = Utils.CheckForApiError(Axis.Axis.KValDeceleration(_kValDecel), StepDescription, "modifying KValDeceleration");
            response = Utils.CheckForApiError(Axis.Axis.KValRun(_kValRun), StepDescription, "modifying KValRun");

            response = Utils.CheckForApiError(Axis.Axis.ReinitDeviceWH(), StepDescription, "reinitializing the motor");
        }

        private void InitializeNodes(Dna2DLib.Axes axisToTest)
        {
            switch (axisToTest)
            {
                case Dna2DLib.Axes.TransporterCartRotation:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.SamplePrepDispense1:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.SamplePrepDispense2:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.SamplePrepDispense3:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.TransporterCart:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.TransporterVertical:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.TransporterClamp:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.SamplePrepStage:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                case Dna2DLib.Axes.SamplePrepGate:
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;
                default:
                    // Axes without a case here are refused before any K value is read or changed.
                    throw new StepFailedException(StepDescription, $"{axisToTest} is not valid for the motor friction test");
            }
        }
    }
}
