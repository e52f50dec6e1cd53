/*
 * Guides an operator through tuning the two plate sensors of the Entry or Exit hotel with message
 * boxes and an input dialog, then publishes the final sensor power levels as step outputs. The
 * factory creates the prototype or XML-deserializes it, and reattaches the Dna2 instance that
 * serialization leaves unset. The prototype's Instantiate builds the step and declares its two
 * double outputs. Execute alternates between tuning the presence sensor and the backward sensor
 * until a pass ends with no backward change, saves the hotel configuration only if anything was
 * changed, and reads both values back. Presence maps to the hotel's left sensor power and backward
 * to its right sensor power.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using GenericComponents;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Hotel
{
    public class TuneHotelPlateSensorsStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public String Description
        {
            get { return TuneHotelPlateSensorsStep.StepDescription; }
        }

        internal TuneHotelPlateSensorsStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TuneHotelPlateSensorsStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(TuneHotelPlateSensorsStepPrototype));
            TuneHotelPlateSensorsStepPrototype proto =
                ser.Deserialize(dataStream) as TuneHotelPlateSensorsStepPrototype;
            // XmlSerializer builds the object through the parameterless constructor, so _dna2
            // stays unset until it is assigned here. If the stream holds another root type, the as
            // cast yields null and this assignment throws a NullReferenceException.
            proto.Dna2 = _dna2;
            return proto;
        }

        public class TuneHotelPlateSensorsStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Because the field is private, XmlSerializer never writes or reads it, so only the
            /// one-argument constructor or the internal setter supplies it.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// The property is write-only and internal, so only code in this assembly, such as the
            /// factory after deserialization, can attach the instance.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// When this is true, Execute returns at once with no dialogs and no board calls, so
            /// both outputs stay 0.
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// Only Entry and Exit are handled by the step's switches; any other value reads 0 and
            /// writes and saves nothing.
            /// </summary>
            [DisplayName("Hotel Type")]
            public FrontDoorType HotelType { get; set; }

            public override String ToString()
            {
                return TuneHotelPlateSensorsStep.StepDescription;
            }

            /// <summary>
            /// this() runs first, so HotelType is already Entry when the Dna2 instance is stored.
            /// </summary>
            public TuneHotelPlateSensorsStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer requires this constructor; a file without a HotelType element keeps
            /// the Entry default.
            /// </summary>
            public TuneHotelPlateSensorsStepPrototype()
            {
                HotelType = FrontDoorType.Entry;
            }

            /// <summary>
            /// The output delegates read fields that Execute fills at its end, so they report 0
            /// until a non-simulated Execute finishes.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                TuneHotelPlateSensorsStep step = new TuneHotelPlateSensorsStep(_dna2, HotelType, Simulation);
                visitor.DeclareDoubleOutput(step.GetPresenceSensorValue, "Plate Presence Sensor (1..100)");
                visitor.DeclareDoubleOutput(step.GetBackwardSensorValue, "Plate Backward Sensor (1..100)");
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(TuneHotelPlateSensorsStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }

    public class TuneHotelPlateSensorsStep : IStep
    {
        public const String StepDescription = "Hotel - Tune the hotel plate sensors";

        Dna2 _dna2;
        private readonly FrontDoorType _hotelType;

        #region IStep interface functions

        public TuneHotelPlateSensorsStep(Dna2 dna2, FrontDoorType hotelType, bool simulation)
        {
            _dna2 = dna2;
            _hotelType = hotelType;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            // Both Entry and Exit services are required even though only one hotel is tuned, so a
            // missing service on the other hotel also fails the step.
            InitializeNodes();
            // adjusted records a presence change in the current pass and turnOffLedsTooSoon
            // records a backward change; only the latter decides whether the outer loop repeats.
            bool adjusted, turnOffLedsTooSoon;
            bool firstTime = true;
            bool anyAdjusted = false;
            bool needAdjustment;

            // Each pass runs one presence tuning phase and, when needed, one backward tuning
            // phase.
            do
            {
                adjusted = false;
                turnOffLedsTooSoon = false;

                // Plates are requested once per phase, so repeated adjustments within a phase keep
                // the same plates in place.
                bool placePlates = true;
                do
                {
                    if (placePlates)
                    {
                        PlacePlates(_hotelType, HotelSensorType.PlatePresence);
                        placePlates = false;
                    }

                    // The operator is asked again after each new value until they answer No, so a
                    // phase can set the sensor any number of times.
                    needAdjustment = SensorNeedAdjustment(_hotelType, HotelSensorType.PlatePresence);
                    if (needAdjustment)
                    {
                        adjusted = true;
                        int userInput = GetUserInput(string.Format("The current plate presence sensor value is:  {0}\r\nEnter plate presence sensor value (range 1 to 100)", CurrentSensorValue(_hotelType, HotelSensorType.PlatePresence)));
                        SetSensorValue(_hotelType, HotelSensorType.PlatePresence, userInput);
                        System.Threading.Thread.Sleep(5000);     // Allow time for sensor to resample
                    }
                } while (needAdjustment);

                // The backward phase runs on the first pass and after any pass that changed
                // presence. Trace: in pass 1 presence is unchanged and backward is changed, so the
                // loop repeats; in pass 2 presence is again unchanged, so the backward phase is
                // skipped, turnOffLedsTooSoon stays false and the loop ends.
                if (firstTime || adjusted)
                {
                    placePlates = true;
                    do
                    {
                        if (placePlates)
                        {
                            PlacePlates(_hotelType, HotelSensorType.PlateBackward);
                            placePlates = false;
                        }

                        needAdjustment = SensorNeedAdjustment(_hotelType, HotelSensorType.PlateBackward);
                        if (needAdjustment)
                        {
                            turnOffLedsTooSoon = true;
                            int userInput = GetUserInput(string.Format("The current backwards plate sensor value is:  {0}\r\nEnter backwards plate sensor value (range 1 to 100)", CurrentSensorValue(_hotelType, HotelSensorType.PlateBackward)));
                            SetSensorValue(_hotelType, HotelSensorType.PlateBackward, userInput);
                            System.Threading.Thread.Sleep(5000);     // Allow time for sensor to resample
                        }
                    } while (needAdjustment);
                }

                firstTime = false;  // No longer first time
                // The flag accumulates across passes, so a change made in an early pass still
                // triggers the save even when the last pass changed nothing.
                anyAdjusted |= adjusted || turnOffLedsTooSoon;
            } while (turnOffLedsTooSoon);       // Only need to tune presence sensor again if the user reported that some LED's turned off while tuning the backwards plate sensor

            // If the user requested to change a sensor's power level, store it in the SemiCaseICB NVRAM so the new
            // value is used if the controller is power cycled.
            if (anyAdjusted)
            {                
                // Only the selected hotel's configuration is saved; any other FrontDoorType value
                // skips the save.
                switch (_hotelType)
                {
                    case FrontDoorType.Entry:
                        Utils.CheckForApiError(EntryHotel.EntryHotel.SaveConfig(), StepDescription, "saving the Entry Hotel plate sensor values");
                        break;
                    case FrontDoorType.Exit:
                        Utils.CheckForApiError(ExitHotel.ExitHotel.SaveConfig(), StepDescription, "saving the Exit Hotel plate sensor values");
                        break;
                }
            }

            // Save the current power level of the plate sensors
            _presenceSensorValue = CurrentSensorValue(_hotelType, HotelSensorType.PlatePresence);
            // Both values are read from the hotel after the save, so the outputs hold what the
            // board reports rather than what the operator typed.
            _backwardSensorValue = CurrentSensorValue(_hotelType, HotelSensorType.PlateBackward);
            return Task.FromResult<object>(null);
        }

        #endregion

        /// <summary>
        /// This is the output delegate registered in Instantiate; it returns the presence (left)
        /// power level captured at the end of Execute.
        /// </summary>
        public double GetPresenceSensorValue()
        {
            return _presenceSensorValue;
        }

        public double GetBackwardSensorValue()
        {
            return _backwardSensorValue;
        }

        /// <summary>
        /// The method only shows instructions and waits for OK; it cannot confirm that the plates
        /// were actually placed. Any sensor other than PlatePresence gets the backward-plate text.
        /// </summary>
        private void PlacePlates(FrontDoorType hotel, HotelSensorType sensor)
        {
            if (sensor == HotelSensorType.PlatePresence)
            {
                MessageBox.Show(string.Format("{0} Hotel Plate Presence Sensor Test\r\n\r\nPlace properly oriented plates in all 5 slots",
                    hotel.ToString()), "Place Plates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(string.Format("{0} Hotel Plate Backward Sensor Test\r\n\r\nPlace backwards plates in all 5 slots",
                    hotel.ToString()), "Place Plates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The first dialog asks the operator to move the plates while watching the LEDs, and the
        /// second asks a Yes/No question. Only Yes counts as needing adjustment; every other result
        /// returns false.
        /// </summary>
        private bool SensorNeedAdjustment(FrontDoorType hotel, HotelSensorType sensor)
        {
            DialogResult result;
            if (sensor == HotelSensorType.PlatePresence)
            {
                MessageBox.Show(string.Format("{0} Hotel Plate Presence Sensor Test\r\n\r\nSlightly move the plate in each slot across the range of motion within the valid location",
                    hotel.ToString()), "Move Plates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                result = MessageBox.Show(string.Format("{0} Hotel Plate Presence Sensor Test\r\n\r\n- If any LEDs turned off, increase the value.\r\n- If any LEDs turned green too soon, decrease the value.\r\n- If any LEDs turned red, decrease value in next step.\r\n\r\nDoes the {0} hotel plate sensor need adjustment?",
                    hotel.ToString()), "Adjust Plate Presence Sensor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                MessageBox.Show(string.Format("{0} Hotel Plate Backward Sensor Test\r\n\r\nSlightly move the plate in each slot across the range of motion within the valid location",
                    hotel.ToString()), "Move Plates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                result = MessageBox.Show(string.Format("{0} Hotel Plate Backward Sensor Test\r\n\r\n- If any LEDs turned red in the previous step, decrease the value.\r\n- If any LEDs turned green, increase the value.\r\n\r\nDoes the {0} hotel backward sensor need adjustment?",
                    hotel.ToString()), "Adjust Plate Backward Sensor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Presence is read as LeftSensorPower and backward as RightSensorPower. The cast to int
        /// truncates, so 42.7 would become 42. An unhandled hotel or sensor returns 0 without any
        /// board call.
        /// </summary>
        private int CurrentSensorValue(FrontDoorType hotel, HotelSensorType sensor)
        {
            Response resp;
            int result = 0;

            switch (hotel)
            {
                case FrontDoorType.Entry:
                    switch (sensor)
                    {
                        case HotelSensorType.PlatePresence:
                            resp = Utils.CheckForApiError(EntryHotel.EntryHotel.LeftSensorPower(), StepDescription, " reading entry hotel left sensor value");
                            result = (int)resp.ParameterByNameAsDecimal("LeftSensorPower");
                            break;
                        case HotelSensorType.PlateBackward:
                            resp = Utils.CheckForApiError(EntryHotel.EntryHotel.RightSensorPower(), StepDescription, " reading entry hotel right sensor value");
                            result = (int)resp.ParameterByNameAsDecimal("RightSensorPower");
                            break;
                    }
                    break;

                case FrontDoorType.Exit:
                    switch (sensor)
                    {
                        case HotelSensorType.PlatePresence:
                            resp = Utils.CheckForApiError(ExitHotel.ExitHotel.LeftSensorPower(), StepDescription, " reading exit hotel left sensor value");
                            result = (int)resp.ParameterByNameAsDecimal("LeftSensorPower");
                            break;
                        case HotelSensorType.PlateBackward:
                            resp = Utils.CheckForApiError(ExitHotel.ExitHotel.RightSensorPower(), StepDescription, " reading exit hotel right sensor value");
                            result = (int)resp.ParameterByNameAsDecimal("RightSensorPower");
                            break;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// The method loops until a whole number from 1 to 100 is entered, opening a fresh dialog
        /// each time. Out-of-range or non-numeric text shows an error and asks again, and
        /// cancelling throws StepFailedException, which ends the step.
        /// </summary>
        private int GetUserInput(string userPrompt)
        {
            int result;
            bool isNumeric;
            do
            {
                InputDialog input = new InputDialog(userPrompt);
                input.ShowDialog();

                isNumeric = int.TryParse(input.Response, out result);
                if (isNumeric)
                {
                    // For example, 0 or 150 parse successfully but fail here, so isNumeric is set
                    // to false and another dialog opens.
                    if (result < 1 || result > 100)
                    {
                        isNumeric = false;      // Forces the user to try again
                        MessageBox.Show(string.Format("{0} is not a valid sensor value", result), "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        input.WasCancelledReset();
                    }
                }
                else if (input.WasCancelled == true)
                {
                    throw new StepFailedException(StepDescription, "User cancelled entering sensor value");
                }
                else
                {
                    MessageBox.Show(string.Format("{0} is not a valid numeric input", input.Response), "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    input.WasCancelledReset();
                }
            } while (!isNumeric);

            return result;
        }

        /// <summary>
        /// GetUserInput has already limited the value to 1..100, so the byte cast keeps it
        /// unchanged, e.g. 75 is sent as 75.
        /// </summary>
        private void SetSensorValue(FrontDoorType hotel, HotelSensorType sensor, int value)
        {
            switch (hotel)
            {
                case FrontDoorType.Entry:
                    switch (sensor)
                    {
                        case HotelSensorType.PlatePresence:
                            Utils.CheckForApiError(EntryHotel.EntryHotel.LeftSensorPower((byte)value), StepDescription, "setting entry hotel left sensor power level");
                            break;
                        case HotelSensorType.PlateBackward:
                            Utils.CheckForApiError(EntryHotel.EntryHotel.RightSensorPower((byte)value), StepDescription, "setting entry hotel right sensor power level");
                            break;
                    }
                    break;

                case FrontDoorType.Exit:
                    switch (sensor)
                    {
                        case HotelSensorType.PlatePresence:
                            Utils.CheckForApiError(ExitHotel.ExitHotel.LeftSensorPower((byte)value), StepDescription, "setting exit hotel left sensor power level");
                            break;
                        case HotelSensorType.PlateBackward:
                            Utils.CheckForApiError(ExitHotel.ExitHotel.RightSensorPower((byte)value), StepDescription, "setting exit hotel right sensor power level");
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Both nodes are rebuilt on each Execute call, and either missing service fails the step
        /// before any dialog is shown.
        /// </summary>
        private void InitializeNodes()
        {
            EntryHotel = new NodeContainer(_dna2, NodeIds.EntryHotel);
            if (EntryHotel.EntryHotel == null)
            {
                throw new StepFailedException(StepDescription, "The EntryHotel service is not available");
            }

            ExitHotel = new NodeContainer(_dna2, NodeIds.ExitHotel);
            if (ExitHotel.ExitHotel == null)
            {
                throw new StepFailedException(StepDescription, "The ExitHotel service is not available");
            }
        }

        /// <summary>
        /// These are filled only at the end of a non-simulated Execute and back the two output
        /// getters.
        /// </summary>
        private int _presenceSensorValue;
        private int _backwardSensorValue;
        private bool _simulation;
        private NodeContainer EntryHotel;
        private NodeContainer ExitHotel;
    }
}
