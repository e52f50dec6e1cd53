/*
 * Lets an operator teach one stored position (open or closed) of one front door, both chosen in
 * the constructor. Initialize must be called with the front door node before the motion, save or
 * verify buttons are used, since those handlers work through _frontDoor; it also reads four motor
 * config values and derives counts per millimetre. Left and Right jog the door by the distance
 * typed in the text box. Save reads the motor's current location, writes it as the chosen position
 * and then saves the board configuration. Verify homes the door, drives it to the chosen position,
 * asks the operator, and homes it again.
 */
using System.Windows.Forms;
using Dna2DLib;
using DotNet.Utils.FormsExt;

namespace Dna2Components.FrontDoor
{
    using DialogResult = System.Windows.Forms.DialogResult;

    /// <summary>
    /// Form for teaching front door positions
    /// </summary>
    public partial class FrontDoorCalibrationDialog : Form
    {
        /// <summary>
        /// Door and position are fixed in the constructor; the motion, save, verify and homing code
        /// branches on them.
        /// </summary>
        private FrontDoorType _doorToTeach;
        private FrontDoorPosition _positionToTeach;
        /// <summary>
        /// Jog step taken from the text box; it stays 0 until a parsable value is typed, so Left or
        /// Right pressed before that requests a zero move.
        /// </summary>
        private float _distance = 0;
        /// <summary>
        /// Derived in Initialize from the motor configuration; it stays 0 if Initialize is not
        /// called.
        /// </summary>
        private float _countsPerMm = 0;
        private NodeContainer _frontDoor;
        private uint _position = 0;

        /// <summary>
        /// Passed as the timeout to each FrontDoorUtils home, open and close call made by this
        /// dialog.
        /// </summary>
        private uint _timeout = 30000;

        /// <summary>
        /// Passed to each FrontDoorUtils and Utils.CheckForApiError call this dialog makes.
        /// </summary>
        private string _stepDesc;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrontDoorCalibrationDialog(FrontDoorType door, FrontDoorPosition position, string stepDesc)
        {
            // The designer controls must exist before labelTitle is changed below.
            InitializeComponent();
            _doorToTeach = door;
            _positionToTeach = position;
            _stepDesc = stepDesc;

            // A door and position pair that matches none of the cases keeps the designer's default
            // title text.
            switch (door)
            {
                case FrontDoorType.Entry:
                    switch (position)
                    {
                        case FrontDoorPosition.Open:
                            labelTitle.Text = "Teach Entry Door Open Position";
                            break;
                        case FrontDoorPosition.Closed:
                            labelTitle.Text = "Teach Entry Door Closed Position";
                            break;
                    }
                    break;
                case FrontDoorType.Exit:
                    switch (position)
                    {
                        case FrontDoorPosition.Open:
                            labelTitle.Text = "Teach Exit Door Open Position";
                            break;
                        case FrontDoorPosition.Closed:
                            labelTitle.Text = "Teach Exit Door Closed Position";
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Initialize the dialog before it's shown
        /// </summary>
        /// <param name="frontDoor"></param>
        public void Initialize(NodeContainer frontDoor)
        {
            // Stored before the config reads because the later handlers all use this node.
            _frontDoor = frontDoor;

            // Each config value is requested from the front door service, and the response goes
            // through Utils.CheckForApiError with a note of what was being read; the named
            // parameter is then taken from the returned response.
            var resp = Utils.CheckForApiError(_frontDoor.FrontDoorService.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorCountsPerRev), _stepDesc, "reading the FrontDoorMotorCountsPerRev config value");
            var countsPerRev = resp.ParameterByNameAsDecimal("FrontDoorMotorCountsPerRev");
            resp = Utils.CheckForApiError(_frontDoor.FrontDoorService.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorGearRatio), _stepDesc, "reading the FrontDoorMotorGearRatio config value");
            var gearRatio = resp.ParameterByNameAsDecimal("FrontDoorMotorGearRatio");
            resp = Utils.CheckForApiError(_frontDoor.FrontDoorService.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorPulleyPitch), _stepDesc, "reading the FrontDoorMotorPulleyPitch config value");
            var pitch = resp.ParameterByNameAsDecimal("FrontDoorMotorPulleyPitch");
            resp = Utils.CheckForApiError(_frontDoor.FrontDoorService.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorPulleyTeeth), _stepDesc, "reading the FrontDoorMotorPulleyTeeth config value");
            var teeth = resp.ParameterByNameAsDecimal("FrontDoorMotorPulleyTeeth");

            // The result is countsPerRev × gearRatio / (pitch × teeth); for example 4000 counts
            // per rev, a ratio of 10, a pitch of 2 and 20 teeth give 4000 × 10 / 40 = 1000.
            _countsPerMm = (1 / pitch) * (1 / teeth) * gearRatio * countsPerRev;
        }

        private void buttonLeft_Click(object sender, System.EventArgs e)
        {
            // Left is negative travel for the entry door and positive travel for the exit door,
            // the mirror of Right; for example, a distance of 5 on the entry door sends
            // MoveDoor(-5).
            switch (_doorToTeach)
            {
                case FrontDoorType.Entry:
                    MoveDoor(-_distance);
                    break;
                case FrontDoorType.Exit:
                    MoveDoor(_distance);
                    break;
            }
        }

        private void buttonRight_Click(object sender, System.EventArgs e)
        {
            switch (_doorToTeach)
            {
                case FrontDoorType.Entry:
                    MoveDoor(_distance);
                    break;
                case FrontDoorType.Exit:
                    MoveDoor(-_distance);
                    break;
            }
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            // The motor's present location, reached by jogging, becomes the taught value. If the
            // door and position pair matches no case, nothing is written, but SaveConfig below
            // still runs.
            var location = FrontDoorUtils.ReadMotorLocation(_frontDoor.FrontDoorService, _doorToTeach, _stepDesc);
            switch (_doorToTeach)
            {
                case FrontDoorType.Entry:
                    switch (_positionToTeach)
                    {
                        case FrontDoorPosition.Open:
                            var resp = _frontDoor.FrontDoorService.EntryDoorOpenPosition(location);
                            Utils.CheckForApiError(resp, _stepDesc, "updating the entry door open position");
                            break;
                        case FrontDoorPosition.Closed:
                            resp = _frontDoor.FrontDoorService.EntryDoorClosedPosition(location);
                            Utils.CheckForApiError(resp, _stepDesc, "updating the entry door closed position");
                            break;
                    }
                    break;
                case FrontDoorType.Exit:
                    switch (_positionToTeach)
                    {
                        case FrontDoorPosition.Open:
                            var resp = _frontDoor.FrontDoorService.ExitDoorOpenPosition(location);
                            Utils.CheckForApiError(resp, _stepDesc, "updating the exit door open position");
                            break;
                        case FrontDoorPosition.Closed:
                            resp = _frontDoor.FrontDoorService.ExitDoorClosedPosition(location);
                            Utils.CheckForApiError(resp, _stepDesc, "updating the exit door closed position");
                            break;
                    }
                    break;
            }

            // Runs after the position write so that the saved board configuration includes the new
            // value.
            var r = _frontDoor.FrontDoorService.SaveConfig();
            Utils.CheckForApiError(r, _stepDesc, "saving the front door board configuration");
        }

        // this function will move the door back and forth
        // asks if it has reached the position successfully
        private void buttonVerify_Click(object sender, System.EventArgs e)
        {
            // Homing first makes the move start from home rather than from wherever jogging left
            // the door.
            HomeDoor();

            switch (_positionToTeach)
            {
                case FrontDoorPosition.Open:
                    FrontDoorUtils.OpenDoor(_frontDoor, _doorToTeach, _stepDesc, _timeout);
                    break;
                case FrontDoorPosition.Closed:
                    FrontDoorUtils.CloseDoor(_frontDoor, _doorToTeach, _stepDesc, _timeout);
                    break;
            }

            // The dialog blocks here while the door sits at the taught position, so the operator
            // can inspect it before answering.
            var result = MessageBox.Show(
                "Did the " + _doorToTeach.ToString() + " door successfully reach the " + _positionToTeach.ToString()  + " position?",
                "Verify Successful?",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            // The door is homed again whatever the answer.
            HomeDoor();

            // Only Yes closes the dialog; No leaves it open for more jogging and saving.
            if (result == DialogResult.Yes)
            {
                Close();
            }

        }

        // closes the window
        private void buttonDone_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        // homes the doors
        private void buttonHome_Click(object sender, System.EventArgs e)
        {
            HomeDoor();
        }

        // update _distance field
        private void numericTextBoxDistance_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Text that does not parse, such as an empty box, is ignored, and _distance keeps
                // its last parsed value.
                _distance = float.Parse((sender as NumericTextBox).Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the front door
        /// </summary>
        /// <param name="distance"></param>
        private void MoveDoor(float distance)
        {
            // The distance is passed unchanged along with the door, and the returned event tells
            // whether the move finished.
            FrontDoorServiceEvents evt = FrontDoorUtils.MoveDoorBasic(_frontDoor, _doorToTeach, distance, _stepDesc);

            // Any event other than the door's AtDestination event is reported in a warning box. No
            // exception is raised, so the dialog stays usable after a failed move.
            switch (_doorToTeach)
            {
                case FrontDoorType.Entry:
                    if (evt != FrontDoorServiceEvents.EntryDoorAtDestination)
                    {
                        MessageBox.Show("Entry door move failed:  " + evt.ToString(), "Move Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                case FrontDoorType.Exit:
                    if (evt != FrontDoorServiceEvents.ExitDoorAtDestination)
                    {
                        MessageBox.Show("Exit door move failed:  " + evt.ToString(), "Move Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
            }
        }

        /// <summary>
        /// Homes the doors
        /// </summary>
        private void HomeDoor()
        {
            // Placeholder only: each case overwrites it, and a door type that matches no case does
            // no homing.
            var evt = FrontDoorServiceEvents.CheckHome;
            switch (_doorToTeach)
            {
                // Only the door being taught is homed, and success is judged by that door's own
                // Homed event.
                case FrontDoorType.Entry:
                    evt = FrontDoorUtils.HomeDoor(_frontDoor, FrontDoorType.Entry, _stepDesc, _timeout);
                    if (evt != FrontDoorServiceEvents.EntryDoorHomed)
                    {
                        MessageBox.Show("Homing the entry door failed:  " + evt.ToString(), "Homing Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                case FrontDoorType.Exit:
                    evt = FrontDoorUtils.HomeDoor(_frontDoor, FrontDoorType.Exit, _stepDesc, _timeout);
                    if (evt != FrontDoorServiceEvents.ExitDoorHomed)
                    {
                        MessageBox.Show("Homing the exit door failed:  " + evt.ToString(), "Homing Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
            }
        }
    }
}
