/*
 * Lets an operator align an LED by watching live power readings from a PM100USB meter in a modal
 * dialog. The factory hands each prototype a shared meter holder. Instantiate adds the serial
 * number and operator inputs. Execute sets the meter wavelength and opens the dialog, and a
 * background task polls power every 100 ms, pushing current and peak values to it through two
 * delegates. When the operator confirms, the done callback saves a CSV row and a PDF report. The
 * step passes only if the last reading exceeds the threshold.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Threading;
using NLog;
using System.Windows.Forms;
using Dna2Components.DR;

namespace Dna2Components.DiagnosticDevices
{
   
    /// <summary>
    /// Shares one meter holder with all the prototypes it creates or deserializes.
    /// </summary>
    public class AlignLedStepFactory : IStepFactory
    {
        private PM100USBHolder _deviceHolder;

        public string Description
        {
            get { return AlignLedStep.StepDescription; }
        }

        internal AlignLedStepFactory(PM100USBHolder deviceHolder)
        {
            _deviceHolder = deviceHolder;
        }

        public IStepPrototype CreateNew()
        {
            return new AlignLedStepPrototype(_deviceHolder);
        }

        /// <summary>
        /// The meter holder is not in the XML, so the factory reattaches it after deserializing.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var s = new XmlSerializer(typeof(AlignLedStepPrototype));
            var p = s.Deserialize(dataStream) as AlignLedStepPrototype;
            p.DeviceHolder = _deviceHolder;
            return p;
        }

        public class AlignLedStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private PM100USBHolder _deviceHolder;

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("LED power threshold")]
            public double Threshold { get; set; }

            [DisplayName("LED Type")]
            public LedType LED_Type { get; set; }

            [DisplayName("Wavelength")]
            public double Wavelength { get; set; }

            internal PM100USBHolder DeviceHolder
            {
                set { _deviceHolder = value; }
            }

            public override string ToString()
            {
                return AlignLedStep.StepDescription;
            }

            /// <summary>
            /// Only this constructor sets the defaults of a 7.0 threshold and 630 wavelength; the
            /// parameterless one used by XmlSerializer leaves any setting missing from the XML at
            /// zero.
            /// </summary>
            public AlignLedStepPrototype(PM100USBHolder deviceHolder)
                : this()
            {
                _deviceHolder = deviceHolder;
                Threshold = 7.0;
                LED_Type = default(LedType);
                Wavelength = 630;
            }

            public AlignLedStepPrototype()
            {
            }

            /// <summary>
            /// Declares the serial number and operator inputs here, but their values are read only
            /// when files are saved.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                AlignLedStep step = new AlignLedStep(_deviceHolder, Simulation, Threshold, LED_Type, Wavelength, visitor.DeclareStringInput("Instrument Serial Number"), visitor.DeclareStringInput("Operator"));
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(AlignLedStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }

    public class AlignLedStep : IStep
    {
        public const string StepDescription = "Align LED";

        private readonly bool _simulation;
        private readonly double _threshold;

        private readonly IInputSource<string> _serialNumber;
        private readonly IInputSource<string> _operator;

        private readonly PM100USBHolder _pm;
        private readonly LedType _ledType;
        private readonly double _wavelength;

        /// <summary>
        /// The current reading and the running peak, both as the meter value times 1000.
        /// </summary>
        private double _currentPower;
        private double _currentMaxPower;

        public CurrentPowerDelegate CurrentPowerCallback;
        public CurrentMaxPowerDelegate CurrentMaxPowerCallback;

        private bool _done = false;
        private bool _testPassed = false;

        public AlignLedStep(PM100USBHolder pm, bool simulation, double threshold, LedType ledType, double wavelength, IInputSource<string> serialNumber, IInputSource<string> Operator)
        {
            _simulation = simulation;
            _threshold = threshold;
            _pm = pm;
            _serialNumber = serialNumber;
            _operator = Operator;
            _ledType = ledType;
            _wavelength = wavelength;
        }

        /// <summary>
        /// The dialog's reset sets the peak back to the current reading, so a new maximum can be
        /// found after adjusting the LED.
        /// </summary>
        private void LedAlignmentResetCallbackFn()
        {
            _currentMaxPower = _currentPower;
            CurrentMaxPowerCallback((_currentMaxPower));
        }

        /// <summary>
        /// Setting _done ends the polling loop, which then closes the dialog; SaveFiles also
        /// decides _testPassed.
        /// </summary>
        private void LedAlignmentDoneCallbackFn()
        {
            _done = true;
            SaveFiles();
        }


        /// <summary>
        /// All state is reset first, so a repeated Execute starts from zero readings and no result.
        /// </summary>
        public async Task Execute()
        {
            //Reset
            _currentPower = 0;
            _currentMaxPower = 0;
            _done = false;
            _testPassed = false;

            // A simulated context opened no meter: the power reads 0.
            if (!_pm.Simulate) _pm.PM100USB.setWavelength(_wavelength);

          
            LedAlignmentDialog controls = new LedAlignmentDialog(_threshold);
            controls.LedAlignmentDoneCallback += LedAlignmentDoneCallbackFn;
            controls.LedAlignmentResetCallback += LedAlignmentResetCallbackFn;
            this.CurrentPowerCallback += controls.CurrentPowerCallbackFn;
            this.CurrentMaxPowerCallback += controls.CurrentMaxPowerCallbackFn;

            // The polling loop ends when the operator confirms or the dialog is disposed; in
            // simulation each reading stays 0.
            Task.Run(async () =>
            {
                while (!_done && !controls.IsDisposed)
                {
                    double power = 0;

                    if (!_pm.Simulate) _pm.PM100USB.readPower(out power);
                    // For example, a meter value of 0.0072 gives 7.2, which the 7.0 default
                    // threshold passes.
                    _currentPower = (power * 1000);

                    CurrentPowerCallback((_currentPower));

                    if (_currentPower > _currentMaxPower)
                    {
                        _currentMaxPower = _currentPower;
                        CurrentMaxPowerCallback((_currentMaxPower));
                    }

                    Thread.Sleep(100);
                }

                // Close must run on the dialog's UI thread, so it is posted with BeginInvoke
                // rather than called from this task.
                if (!controls.IsDisposed)
                    controls.BeginInvoke((Action)controls.Close);
            });

            // ShowDialog blocks until the dialog closes, so the checks below see the final state.
            controls.ShowDialog();
            controls.Dispose();

            // Closing the dialog without confirming leaves _done false and fails the step, even
            // when power was high.
            if (!_done)
                throw new StepFailedException(StepDescription, "Step exited without saving data");

            // _testPassed is also false when SaveFiles could not create the report folder, because
            // it returns before judging power.
            if (!_testPassed)
                throw new StepFailedException(StepDescription, "Step failed because LED power " + _currentPower.ToString("N2") + " is less that the minimum acceptable power of " + _threshold.ToString("N2"));
        }

        /// <summary>
        /// Records the result of the confirmed run and sets _testPassed.
        /// </summary>
        private void SaveFiles()
        {
            var date = DateTime.Now.ToString("dd-MMM-yyyy");
            var time = DateTime.Now.ToString("h:mm:ss tt");

            // A failed folder creation shows a message and saves nothing.
            string savingPath = System.IO.Path.Combine(Utils.MTS_REPORT_BASE_DIR, "Optics_Reports");
             
            if (!System.IO.Directory.Exists(savingPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(savingPath);
                }
                catch (Exception)
                {
                    string messageBoxText = "Invalid Path! Cannot create directory with path: " + savingPath;
                    MessageBox.Show(messageBoxText);
                    return;
                }
               
            }
          
            // One CSV file per LED type; the header is written only when the file is new.
            string csvFile = System.IO.Path.Combine(savingPath, "LED_Alignment_" + _ledType.ToString() + ".csv");
            
            if (!File.Exists(csvFile))
            {
                using (StreamWriter fs = File.AppendText(csvFile))
                {
                    fs.WriteLine("Date,Time,Serial Number, Operator Name, LED Power, Lower Threshold, Test Result");
                }
            }

            String status = "FAIL";
            // The last reading, not the peak, is judged, and it must be strictly above the
            // threshold, so a value equal to it fails.
            if (_currentPower > _threshold)
            {
                status = "PASS";
                _testPassed = true;
            }

            // The line ends with its own "\n" and WriteLine adds another, so each record is
            // followed by a blank line.
            var csvLine = date + "," + time + "," + _serialNumber.Get() + "," + _operator.Get() + "," + _currentPower + "," + _threshold + "," + status + "\n";
            using (StreamWriter fs = File.AppendText(csvFile))
            {
                fs.WriteLine(csvLine);
            }

    
            // The PDF repeats the CSV values and is saved in the same Optics_Reports folder.
            ReportPdf report = new ReportPdf(_operator.Get(), "LED", _serialNumber.Get(), _ledType.ToString() + " LED Alignment", "");
            List<string> lines = new List<string>();
            lines.Add("Date:" + date);
            lines.Add("Time:" + time);
            lines.Add("Serial Number: " + _serialNumber.Get());
            lines.Add("Operator: " + _operator.Get());
            lines.Add("Measured Value (Power): " + _currentPower.ToString("N2"));
            lines.Add("Threshold: " + _threshold.ToString("N2"));
            lines.Add("Pass/Fail: " + status);

            report.AddCenteredText(lines, 0);
            report.SavePdf(savingPath);

        }
    }
}
