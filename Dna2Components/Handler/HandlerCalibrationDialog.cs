using System;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Utils.FormsExt;

namespace Dna2Components.Handler
{
    /// <summary>
    /// Form for teaching one handler location: the operator jogs the handler (up, down, left, right,
    /// forward, backward) by the distance typed, can start from the nominal coordinates (mm from
    /// idle), and saves the position the handler stands at as the location.
    /// </summary>
    public class HandlerCalibrationDialog : Form
    {
        private readonly string _stepDesc;
        private readonly CalibratedPositions_e _location;
        private readonly float _nominalX;
        private readonly float _nominalY;
        private readonly float _nominalZ;
        /// <summary>
        /// Jog distance in millimetres, taken from the text box; 0 until a parsable value is typed.
        /// </summary>
        private float _distance = 0;
        /// <summary>
        /// Stays null until Initialize runs, which it never does in simulation: the buttons then do nothing.
        /// </summary>
        private NodeContainer _handler;

        private readonly NumericTextBox numericTextBoxDistance = new NumericTextBox();

        public HandlerCalibrationDialog(string stepDesc, CalibratedPositions_e location, float nominalX, float nominalY, float nominalZ)
        {
            _stepDesc = stepDesc;
            _location = location;
            _nominalX = nominalX;
            _nominalY = nominalY;
            _nominalZ = nominalZ;

            Text = stepDesc;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 230);
            Controls.Add(new Label { Text = "Teach " + location + string.Format(" (nominal X {0}, Y {1}, Z {2} mm from idle)", nominalX, nominalY, nominalZ), Location = new Point(12, 12), Size = new Size(400, 20) });
            Controls.Add(new Label { Text = "Distance (mm)", Location = new Point(12, 45), Size = new Size(100, 20) });
            numericTextBoxDistance.AllowSpace = false;
            numericTextBoxDistance.Location = new Point(120, 42);
            numericTextBoxDistance.Size = new Size(77, 20);
            numericTextBoxDistance.TextChanged += numericTextBoxDistance_TextChanged;
            Controls.Add(numericTextBoxDistance);

            AddButton("Up", 12, 80, (s, e) => Jog(HandlerMotionDirections.UP));
            AddButton("Down", 12, 115, (s, e) => Jog(HandlerMotionDirections.DOWN));
            AddButton("Left", 112, 80, (s, e) => Jog(HandlerMotionDirections.LEFT));
            AddButton("Right", 112, 115, (s, e) => Jog(HandlerMotionDirections.RIGHT));
            AddButton("Forward", 212, 80, (s, e) => Jog(HandlerMotionDirections.FORWARD));
            AddButton("Backward", 212, 115, (s, e) => Jog(HandlerMotionDirections.BACKWARD));
            AddButton("Go to nominal", 312, 80, buttonNominal_Click);
            AddButton("Save", 12, 180, buttonSave_Click);
            AddButton("Done", 312, 180, (s, e) => Close());
        }

        /// <summary>
        /// Initialize the dialog before it's shown
        /// </summary>
        public void Initialize(NodeContainer handlerXAxis)
        {
            _handler = handlerXAxis;
        }

        private void AddButton(string text, int x, int y, EventHandler click)
        {
            var button = new Button { Text = text, Location = new Point(x, y), Size = new Size(95, 28) };
            button.Click += click;
            Controls.Add(button);
        }

        private void Jog(HandlerMotionDirections direction)
        {
            if (_handler != null)
                Handler_Utils.MoveHandler(_handler, _stepDesc, direction, _distance);
        }

        /// <summary>
        /// Goes to idle, then moves by the nominal coordinates: X right (left when negative),
        /// Y forward (backward), Z down (up).
        /// </summary>
        private void buttonNominal_Click(object sender, EventArgs e)
        {
            if (_handler == null)
                return;
            Handler_Utils.GotoLocation(_handler, _stepDesc, CalibratedPositions_e.HandlerLocationIdle);
            if (_nominalX != 0)
                Handler_Utils.MoveHandler(_handler, _stepDesc, _nominalX > 0 ? HandlerMotionDirections.RIGHT : HandlerMotionDirections.LEFT, Math.Abs(_nominalX));
            if (_nominalY != 0)
                Handler_Utils.MoveHandler(_handler, _stepDesc, _nominalY > 0 ? HandlerMotionDirections.FORWARD : HandlerMotionDirections.BACKWARD, Math.Abs(_nominalY));
            if (_nominalZ != 0)
                Handler_Utils.MoveHandler(_handler, _stepDesc, _nominalZ > 0 ? HandlerMotionDirections.DOWN : HandlerMotionDirections.UP, Math.Abs(_nominalZ));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (_handler != null)
                Handler_Utils.SaveHandlerPosition(_handler, _stepDesc, _location, 0);
        }

        private void numericTextBoxDistance_TextChanged(object sender, EventArgs e)
        {
            float distance;
            if (float.TryParse(numericTextBoxDistance.Text, out distance))
                _distance = distance;
        }
    }
}
