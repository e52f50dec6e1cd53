using System;
using System.IO;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    /// <summary>
    /// Asks the operator for serial number, date and operator name. It fails when the serial is
    /// empty or lacks the configured prefix, and it is cancelled when the dialog does not return
    /// OK.
    /// </summary>
    internal class UserInputRunInfoStep : IStep
    {
        public const string StepDescription = "User Input Run Information";
        private static readonly Logger                             Logger             = LogManager.GetCurrentClassLogger();
        private readonly        string                             _serialNumberPrefix;
        private readonly        UnitUnderTestType                  _unitType;
        private string                                             _myOutputDate         = "";
        private string                                             _serialNumber         = "";
        private           string _myOutputOperator = "";
        private           string _userPrompt       = "";
        private           string _baseDirectory    = "";

        /// <summary>
        /// Each construction writes the default base directory to the settings and saves them,
        /// overwriting any value stored earlier.
        /// </summary>
        public UserInputRunInfoStep(string userPrompt, string serialNumberPrefix, UnitUnderTestType unitType)
        {
            _userPrompt         = userPrompt;
            _serialNumberPrefix = serialNumberPrefix;
            _unitType           = unitType;
            // Sets a default value for the root source of all output paths from the test code
            _baseDirectory = Utils.DEFAULT_MTS_BASE_DIR;
            Properties.Settings.Default.BaseDirectory = _baseDirectory;
            Properties.Settings.Default.Save();
        }

        public string GetOutputDate()
        {
            return _myOutputDate;
        }

        public string GetOutputSerial()
        {
            return _serialNumber;
        }

        public string GetOutputResultDirectory()
        {
            return GetResultDirectory();
        }

        public string GetOutputOperator()
        {
            return _myOutputOperator;
        }

        /// <summary>
        /// The serial number is the last path segment, so an empty serial returns the base
        /// directory itself. Each call also updates the ResultDirectory setting without saving it.
        /// </summary>
        public string GetResultDirectory()
        {
            /**
             * <summary>
             * Returns the path to the location where result information will be outputted
             * </summary>
             */
            string directory = Path.Combine(_baseDirectory, _serialNumber);
            Properties.Settings.Default.ResultDirectory = directory;
            return directory;
        }

        // the Execute method is where "the work" for your instrument happens
        public Task Execute()
        {
            // create an instance of the user info dialog
            var dlg = new GenericUserInfoDialog();
            switch (_unitType)
            {
            case UnitUnderTestType.Instrument:
                dlg.lblUnitType.Text = "Instrument Serial Number";
                break;
            case UnitUnderTestType.DgModule:
                dlg.lblUnitType.Text = "DG Module Serial Number";
                break;
            case UnitUnderTestType.TCModule:
                dlg.lblUnitType.Text = "TC Module Serial Number";
                break;
            case UnitUnderTestType.DRModule:
                dlg.lblUnitType.Text = "DR Module Serial Number";
                break;
            default:
                dlg.lblUnitType.Text = "Serial Number";
                break;
            }

            // Displays a pop-up to the user that requests to enter a serial number
            // - User input dialog
            var dlgResult = dlg.ShowDialog();
            // gets response values from user input and updates the information in the program
            _serialNumber                               = dlg.SerialNumber;
            // These values are copied before the cancel check, so the outputs keep whatever was
            // typed even when the step is cancelled.
            _myOutputDate                               = dlg.CurrentDate;
            _myOutputOperator                           = dlg.OperatorName;
            Properties.Settings.Default.BaseDirectory   = _baseDirectory;
            Properties.Settings.Default.Save();
            // checks to see if the information entered in the prompt was correct - in this instance the user input dialog
            if (dlgResult != System.Windows.Forms.DialogResult.OK) throw new StepCanceledException("UserInputGenericInfo");
            // Updates sequence that correct file directory is displayed on diagnostic report and within terminal when program is run
                Utils.MTS_REPORT_BASE_DIR = Path.Combine(Utils.DEFAULT_MTS_BASE_DIR, _serialNumber, "Reports");
                // The folders are created before the serial is checked, so an empty serial puts
                // the report folder directly under the default base directory.
                if (! File.Exists(Utils.MTS_REPORT_BASE_DIR)) Directory.CreateDirectory(Utils.MTS_REPORT_BASE_DIR);
                if (! File.Exists(Utils.MTS_LOG_BASE_DIR)) Directory.CreateDirectory(Utils.MTS_LOG_BASE_DIR);
            
            // Only the empty string is rejected; a serial made of spaces passes this check.
            bool  isValidInput =    _serialNumber != "";
            
            // finally, generate appropriate exceptions if something's wrong in the data the operator entered
            if (! isValidInput) throw new StepFailedException("Incorrect data entered", "No serial number entered");
            // The match is ordinal and ignores case, so prefix "ab" accepts "AB123". An empty
            // prefix accepts any non-empty serial.
            if (! _serialNumber.StartsWith(_serialNumberPrefix, StringComparison.OrdinalIgnoreCase))
                throw new StepFailedException("Incorrect data entered", $"Serial number does not start with the prefix {_serialNumberPrefix}");

            // otherwise, let the operator do their job
            Logger.Debug("Starting test for device: " + _serialNumber);
            // All work is done synchronously on the calling thread, so an already completed task
            // is returned.
            return Task.FromResult(0);
        }
    }

}
