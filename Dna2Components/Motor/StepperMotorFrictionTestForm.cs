/*
 * Runs a friction test on one stepper motor through its node's Axis service. RunTestWithParameters
 * reads the three K values and scales them by the given percentage. It then homes the axis and
 * makes four moves: away from home, toward home in chunks, away in chunks, and back toward home. A
 * finally block restores the K values on every exit that reaches the try. IsFailureDetected holds
 * the outcome, and every step is appended to the dialog's log box. The constructor only stores the
 * settings, builds the dialog and logs the parameters; the test runs from the Run button or from a
 * direct call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dna2DLib;

namespace Dna2Components.Motor
{
    /// <summary>
    /// Friction test of one motor: its K values are lowered to the given percentage, the axis is homed,
    /// moved off home by the distance past home, driven over the whole travel toward home and back in
    /// chunks and returned; the K values are then restored. Any homing or move that does not end as
    /// expected marks a failure. The dialog shows the settings and runs the test on "Run test"; without
    /// the dialog, RunTestWithParameters runs it at once.
    /// </summary>
    public class StepperMotorFrictionTestForm : Form
    {
        private readonly string _stepDescription;
        private readonly NodeContainer _axisNode;
        private readonly Motors _motor;
        private readonly Axes _axis;
        private readonly float _percentageOfKValues;
        private readonly uint _positiveDistance;
        private readonly uint _negativeDistance;
        private readonly uint _numChunks;
        private readonly uint _timeout;
        private readonly TextBox _log;

        public bool IsFailureDetected { get; private set; }

        public StepperMotorFrictionTestForm(string stepDescription, NodeContainer axisNode, Motors motor, float percentageOfKValues,
            uint positiveDistance, uint negativeDistance, uint numChunks, uint timeout)
        {
            _stepDescription = stepDescription;
            _axisNode = axisNode;
            _motor = motor;
            // The axis is derived from the motor here. It selects the homing direction, the homing
            // speed and the mm-to-microstep conversion used by the test.
            _axis = AxisOf(motor);
            _percentageOfKValues = percentageOfKValues;
            _positiveDistance = positiveDistance;
            _negativeDistance = negativeDistance;
            // A chunk count of 0 becomes 1, so the divisions at 338 and 339 never divide by zero.
            _numChunks = Math.Max(numChunks, 1u);
            _timeout = timeout;

            Text = stepDescription + " - " + motor;
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterScreen;
            _log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(10, 10), Size = new Size(460, 260) };
            var run = new Button { Text = "Run test", Location = new Point(300, 280), Size = new Size(80, 28) };
            var close = new Button { Text = "Close", Location = new Point(390, 280), Size = new Size(80, 28), DialogResult = DialogResult.OK };
            run.Click += (s, e) => RunTestWithParameters();
            Controls.AddRange(new Control[] { _log, run, close });
            // Enter closes the dialog rather than starting a run. The Close button's DialogResult
            // ends a modal ShowDialog.
            AcceptButton = close;
            Log($"K values at {_percentageOfKValues}%, {_positiveDistance} mm away from home, {_negativeDistance} mm past home, {_numChunks} chunks");
        }

        /// <summary>
        /// Runs the test once; IsFailureDetected tells the outcome.
        /// </summary>
        public void RunTestWithParameters()
        {
            // The flag is reset on each run, so a dialog that is run again reports only the latest
            // run.
            IsFailureDetected = false;
            Axis axis = _axisNode?.Axis;
            // With no node or no Axis service, the test fails before any K value is read or
            // changed, so there is nothing to restore.
            if (axis == null)
            {
                IsFailureDetected = true;
                Log($"{_motor}: no Axis service on the node");
                return;
            }

            // Each reply passes through Utils.CheckForApiError with the step description and
            // action text, and its value is read by parameter name. These originals are what the
            // finally block writes back.
            float kValAccel = Utils.CheckForApiError(axis.KValAcceleration(), _stepDescription, "getting KValAcceleration").ParameterByNameAsDecimal("KValAcceleration");
            float kValDecel = Utils.CheckForApiError(axis.KValDeceleration(), _stepDescription, "getting KValDeceleration").ParameterByNameAsDecimal("KValDeceleration");
            float kValRun = Utils.CheckForApiError(axis.KValRun(), _stepDescription, "getting KValRun").ParameterByNameAsDecimal("KValRun");
            // The percentage is divided into a factor. For example, 50 gives 0.5, so a KValRun of
            // 40 runs the test at 20.
            float percentage = _percentageOfKValues / 100;
            SetKValues(axis, kValAccel * percentage, kValDecel * percentage, kValRun * percentage);

            try
            {
                byte homeDir = MotorUtils.Direction(_axis);
                // The move direction is the opposite of the homing direction: 0 becomes 1, and any
                // other value becomes 0.
                byte moveDir = (homeDir == 0) ? (byte)1 : (byte)0;
                // For example, with negativeDistance 5 and positiveDistance 20, offHome covers 5
                // mm and travel covers 25 mm. The away moves total 5 + 25 and the toward moves
                // total 25 + 5, so the axis ends where it was homed.
                uint offHome = MotorUtils.MmToMicroSteps(_axis, _negativeDistance);
                uint travel = MotorUtils.MmToMicroSteps(_axis, _positiveDistance + _negativeDistance);

                AxisEvents result = MotorUtils.HomeAxis(_axisNode.NodeId, axis, homeDir, MotorUtils.HomingSpeed(_axis), _timeout, _stepDescription);
                Log("Homing: " + result);
                // Any homing result other than AxisHomed ends the run as a failure. The early
                // return still passes through the finally block.
                if (result != AxisEvents.AxisHomed)
                {
                    IsFailureDetected = true;
                    return;
                }

                // Each tuple is (direction, total microsteps, chunk count). The two single moves
                // leave home and return to it, and the chunked pair crosses the full travel each
                // way.
                foreach (var move in new[] { Tuple.Create(moveDir, offHome, 1u), Tuple.Create(homeDir, travel, _numChunks),
                                             Tuple.Create(moveDir, travel, _numChunks), Tuple.Create(homeDir, offHome, 1u) })
                {
                    // A zero total skips the move entirely.
                    for (uint chunk = 0; move.Item2 > 0 && chunk < move.Item3; chunk++)
                    {
                        // Integer division drops the remainder. For example, 10003 microsteps in 4
                        // chunks gives four moves of 2500. The same 3 steps are dropped in both
                        // directions, so the two chunked passes still cancel out.
                        result = MotorUtils.MoveAxis(_axisNode.NodeId, axis, move.Item1, move.Item2 / move.Item3, _timeout, _stepDescription);
                        Log($"Move of {move.Item2 / move.Item3} microsteps in direction {move.Item1}: {result}");
                        // Each chunk must end with AxisSettled. The first one that does not fails
                        // the test and skips the remaining moves.
                        if (result != AxisEvents.AxisSettled)
                        {
                            IsFailureDetected = true;
                            return;
                        }
                    }
                }
            }
            finally
            {
                // This runs after a failed homing, a failed move or an exception inside the try.
                // The pass or fail line is logged after the K values are back.
                SetKValues(axis, kValAccel, kValDecel, kValRun);
                Log(IsFailureDetected ? "Friction test failed" : "Friction test passed");
            }
        }

        /// <summary>
        /// The same write-then-reinit sequence lowers and restores the values. ReinitDeviceWH
        /// always follows the three writes.
        /// </summary>
        private void SetKValues(Axis axis, float accel, float decel, float run)
        {
            Utils.CheckForApiError(axis.KValAcceleration(accel), _stepDescription, "modifying KValAcceleration");
            Utils.CheckForApiError(axis.KValDeceleration(decel), _stepDescription, "modifying KValDeceleration");
            Utils.CheckForApiError(axis.KValRun(run), _stepDescription, "modifying KValRun");
            Utils.CheckForApiError(axis.ReinitDeviceWH(), _stepDescription, "reinitializing the motor");
        }

        /// <summary>
        /// The axis MotorUtils knows a motor by; the DC motors (handler fingers and extend, front doors) have none.
        /// </summary>
        private static Axes AxisOf(Motors motor)
        {
            // Any motor not listed here maps to Axes.Undefined, and that value is then passed to
            // the MotorUtils calls.
            switch (motor)
            {
                case Motors.DGAxis: return Axes.DGStage;
                case Motors.TCLid: return Axes.TCLid;
                case Motors.TCEjector: return Axes.TCEjector;
                case Motors.HandlerXAxis_Extend_Stepper: return Axes.HandlerX;
                case Motors.HandlerYAxis: return Axes.HandlerY;
                case Motors.HandlerZAxis: return Axes.HandlerZ;
                case Motors.DRXAxis: return Axes.DRXAxis;
                case Motors.DRYAxis: return Axes.DRYAxis;
                case Motors.DRZAxis: return Axes.DRZAxis;
                case Motors.PistonPump1: return Axes.PistonPump1;
                case Motors.PistonPump2: return Axes.PistonPump2;
                default: return Axes.Undefined;
            }
        }

        private void Log(string line)
        {
            // Writes to the text box on the thread that runs the test, which is the dialog's
            // thread when started from the Run button.
            _log.AppendText(line + Environment.NewLine);
        }
    }
}
