/*
 * Runs an operator-guided telescope alignment check on the detector. It records an "As Found"
 * average of channel 4 readings, tracks the lowest reading while the operator adjusts, and then
 * records an "As Left" average after the operator accepts. Execute wires a modal dialog to the
 * public callback delegates and starts a background worker that polls DetectorRawDataReceiver
 * every 500 ms. It then starts the raw data receiver and a DetectorChannelDataProducer before
 * showing the dialog. The worker and the dialog handlers share the _done, _accept, _initialAverage
 * and _manipulatedMinimum fields. After an accept, the worker writes a CSV row and a PDF report,
 * and Execute throws StepFailedException unless the PDF pass check set _stepPassed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Diagnostics;
using System.IO;
using System.Threading;

using GenericComponents;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.DR
{
    public class TelescopeAlignmentStepSet : IStep
    {
        /// <summary>
        /// Used as the step name by the factory, the prototype's ToString, every
        /// StepFailedException message and the data producer.
        /// </summary>
        public const string StepDescription = "DR - Verify the telescope alignment";

        //Backend variables
        private Dna2 _dna2;
        /// <summary>
        /// When true, Execute returns at once without touching the detector or showing any UI.
        /// </summary>
        private readonly bool _simulation;
        /// <summary>
        /// Length in seconds of each averaging window; a window closes on the first sample taken
        /// after more than this many seconds.
        /// </summary>
        private readonly uint _captureDataDuration;
        private readonly string _telescopePartNo;
        /// <summary>
        /// Largest allowed drop, in counts, from the As Found average to the manipulated minimum;
        /// the CSV and PDF pass checks both use it.
        /// </summary>
        private readonly int _maxVariance;
        /// <summary>
        /// Read with Get only when a report is written, so the values are taken at the end of the
        /// step.
        /// </summary>
        private readonly IInputSource<string> _operatorName;
        private readonly IInputSource<string> _telescopeSerialNo;
        /// <summary>
        /// Folder passed to DetectorChannelDataProducer as its data location.
        /// </summary>
        private readonly string _peadDataLoc;

        //Shared variables
        private bool _done = false;
        /// <summary>
        /// Replaced by each GetChannelData result; only index 4 is read.
        /// </summary>
        private uint[] _channelData = new uint[5];
        /// <summary>
        /// Set by the dialog's accept button, which stays disabled until the As Found average
        /// exists. It starts the As Left window and decides whether reports are written.
        /// </summary>
        private bool _accept = false;
        /// <summary>
        /// Set only by SaveDataToPDF, so it stays false when no report is made, which Execute
        /// reports as an aborted test.
        /// </summary>
        private bool _stepPassed = false;
        /// <summary>
        /// Starts at 0, and since channel values are unsigned, it is not lowered until the worker
        /// seeds it with the As Found average.
        /// </summary>
        private int _manipulatedMinimum = 0;
        /// <summary>
        /// Holds a running sum while the As Found window is open and the average after it closes.
        /// </summary>
        private int _initialAverage = 0;

        //Backend nodes
        private NodeContainer Detector;
        /// <summary>
        /// Handed to the data producer as its source node.
        /// </summary>
        private Node DetectorNode;

        //Callbacks
        public UpdateAsFoundDelegate UpdateAsFoundCallback;
        /// <summary>
        /// Execute fills these with the dialog's handlers; the worker invokes them from its pool
        /// thread, and ResetCallbackFn also calls UpdateManipulatedMinCallback.
        /// </summary>
        public UpdateLiveValueDelegate UpdateLiveValueCallback;
        public UpdateAsLeftDelegate UpdateAsLeftCallback;
        public UpdateManipulatedMinDelegate UpdateManipulatedMinCallback;
        public UpdateTelescopeAlignmentStatusDelegate UpdateTelescopeAlignmentStatusCallback;

        public TelescopeAlignmentStepSet(Dna2 dna2, bool simulation, uint captureDataDuration, string telescopePartNo, int maxVariance, string peakDataLoc, IInputSource<string> operatorName, IInputSource<string> telescopeSerialNo)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _captureDataDuration = captureDataDuration;
            _telescopePartNo = telescopePartNo;
            _maxVariance = maxVariance;
            _telescopeSerialNo = telescopeSerialNo;
            _operatorName = operatorName;
            _peadDataLoc = peakDataLoc;
        }

        //UI Callbacks
        private void DataAcceptedCallbackFn()
        {
            // The worker sees this on its next poll and opens the As Left window.
            _accept = true;
        }

        private void CloseCallbackFn()
        {
            // Ends the worker loop on its next check; the worker then writes reports only if data
            // was accepted.
            _done = true;
        }

        private void ResetCallbackFn()
        {
            // Restarts minimum tracking from the As Found average and shows that value in the
            // dialog.
            _manipulatedMinimum = _initialAverage;
            UpdateManipulatedMinCallback(_manipulatedMinimum);
        }

        /// <summary>
        /// Appends one result row to Telescope_Alignment.csv in an Optics_Reports folder under
        /// Utils.MTS_REPORT_BASE_DIR, writing the header row first when the file does not exist
        /// yet.
        /// </summary>
        private void SaveDataToCsv(int initAvg, int finalAvg, int manipulatedMin)
        {
            string date = DateTime.Now.ToString("dd-MMM-yyyy");
            string time = DateTime.Now.ToString("h:mm:ss tt");

            string location = Path.Combine(Utils.MTS_REPORT_BASE_DIR, "Optics_Reports");

            // If the folder cannot be created, the operator sees a message box and no CSV row is
            // written; the caller still goes on to the PDF.
            if (!Directory.Exists(location))
            {
                try
                {
                    Directory.CreateDirectory(location);
                }
                catch (Exception)
                {
                    string error = "Invalid Path! Cannot create directory with path: " + location;
                    MessageBox.Show(error);
                    return;
                }
            }
            string fileName = Path.Combine(location, "Telescope_Alignment.csv");

            if (!File.Exists(fileName))
            {
                string firstLine = "Current Date, Current Time, Telesscope P/N, Telescope S/N, Operator Name, AsFound Counts, As Left Counts, Manipulated Minimum Counts, Max Allowable Variation, Test Result";
                using (StreamWriter s = File.AppendText(fileName))
                {
                    s.WriteLine(firstLine);
                }
            }

            string result = "FAIL";
            // Pass when the drop from As Found to the minimum is within the limit. As Found 10000,
            // minimum 8500 and limit 2000 give 1500 <= 2000, so PASS; a minimum of 7900 gives
            // 2100, so FAIL. The As Left average does not affect the result.
            if ((initAvg - manipulatedMin) <= _maxVariance)
            {
                result = "PASS";
            }

            // Fields follow the header order; serial number and operator name are read from their
            // input sources at this point.
            string data = date + "," + time + "," + _telescopePartNo + "," + _telescopeSerialNo.Get() + "," + _operatorName.Get() + "," + initAvg + "," + finalAvg + "," + manipulatedMin + "," + _maxVariance + "," + result + "\n";
            using (StreamWriter s = File.AppendText(fileName))
            {
                s.WriteLine(data);
            }
        }

        /// <summary>
        /// Builds the PDF report with the same pass rule as the CSV and records the outcome in
        /// _stepPassed, which Execute reads after the worker finishes.
        /// </summary>
        public void SaveDataToPDF(int initAvg, int finalAvg, int manipulatedMin)
        {
            ReportPdf pdf = new ReportPdf(_operatorName.Get(), "Telescope PN:   " + _telescopePartNo, _telescopeSerialNo.Get(), "Telescope Alignment Detector", "Optics_Reports");
            List<String> textList = new List<string>();
            textList.Add("As Found counts:  " + initAvg.ToString());
            textList.Add("As Left counts:  " + finalAvg.ToString());
            textList.Add("Manipulated minimum counts:  " + manipulatedMin.ToString());
            textList.Add("Maximum variance counts:  " + _maxVariance.ToString());
            textList.Add(" ");

            if ((initAvg - manipulatedMin) <= _maxVariance)
            {
                textList.Add("Test Result:  PASS");
                _stepPassed = true;
            }
            else
            {
                textList.Add("Test Result:  FAIL");
                _stepPassed = false;
            }
            pdf.AddCenteredText(textList, 0);
            pdf.SavePdf("");
        }

        /// <summary>
        /// In simulation this does nothing. Otherwise the order matters: nodes are checked before
        /// any UI exists, and the worker runs first and shows a waiting status until data is valid.
        /// The receiver then gets 5 s before the producer starts. Teardown stops the producer,
        /// waits until it stops acquiring, and stops the receiver before awaiting the worker.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // The dialog's display handlers are attached to this step's callbacks, and its
                // accept, close and reset buttons to the handlers above; accept stays disabled
                // until As Found is captured.
                TelescopeAlignmentDetectorDialog dialog = new TelescopeAlignmentDetectorDialog();
                UpdateAsFoundCallback += new UpdateAsFoundDelegate(dialog.UpdateAsFoundCallbackFn);
                UpdateAsLeftCallback += new UpdateAsLeftDelegate(dialog.UpdateAsLeftCallbackFn);
                UpdateLiveValueCallback += new UpdateLiveValueDelegate(dialog.UpdateLiveValueCallbackFn);
                UpdateManipulatedMinCallback += new UpdateManipulatedMinDelegate(dialog.UpdateManipulatedMinCallbackFn);
                UpdateTelescopeAlignmentStatusCallback += new UpdateTelescopeAlignmentStatusDelegate(dialog.UpdateStatusCallbackFn);
                dialog.TelescopeAlignmentDetectorAcceptCallback = new TelescopeAlignmentDetectorAcceptDelegate(DataAcceptedCallbackFn);
                dialog.TelescopeAlignmentDetectorCloseCallback += new TelescopeAlignmentDetectorCloseDelegate(CloseCallbackFn);
                dialog.TelescopeAlignmentDetectorResetCallback += new TelescopeAlignmentDetectorResetDeletage(ResetCallbackFn);
                dialog.DisableAcceptButton();

                //Start task to supply data to data plot control.
                Task worker = Task.Run(async () =>
                {
                    // The finally block closes the dialog however the loop ends, including by an
                    // exception, so ShowDialog in Execute returns.
                    try
                    {
                    // Local state of the two capture windows; one stopwatch and one counter serve
                    // the As Found window and then the As Left window.
                    int counter = 0;
                    int finalAverage = 0;
                    bool initialDataCaptureFinished = false;
                    // Lets the processing status be shown only once, on the first valid data.
                    bool newDataFile = true;

                    Stopwatch stp = new Stopwatch();

                    // Runs until the close button or the end of the As Left window sets _done, or
                    // until the dialog is disposed. Each pass sleeps 500 ms, so a window gets
                    // about two samples per second.
                    while (!_done && !dialog.IsDisposed)
                    {
                        if (DetectorRawDataReceiver.IsDataValid()) // Check if there is data.
                        {
                            if (newDataFile)
                            {
                                UpdateTelescopeAlignmentStatusCallback("Processing DR data");
                                newDataFile = false;
                            }
                            _channelData = DetectorRawDataReceiver.GetChannelData();
                            
                                // As Found window: the first sample starts the stopwatch and
                                // clears the sum. After more than _captureDataDuration seconds the
                                // sum is divided by the sample count; for example, 11 samples
                                // summing 110000 give 10000.
                                if (initialDataCaptureFinished == false)
                                {
                                    UpdateTelescopeAlignmentStatusCallback("Capturing \"As Found\" reading");
                                    if (!stp.IsRunning)
                                    {
                                        stp.Start();                                        // Start the timer              
                                        counter = 0;                                        // Start the counter
                                        _initialAverage = 0;
                                    }
                                    counter = counter + 1;
                                    _initialAverage = _initialAverage + (int) _channelData[4];
                                    if (stp.Elapsed.TotalSeconds > _captureDataDuration)
                                    {
                                        initialDataCaptureFinished = true;           // Initial batch of data is captured
                                        // counter is at least 1 here because it is incremented
                                        // before the elapsed-time check.
                                        _initialAverage = _initialAverage / counter;
                                        // Reset also stops the stopwatch, so the As Left branch
                                        // sees it not running and can start it again.
                                        stp.Reset();                                 // Reset the timer
                                        UpdateAsFoundCallback(_initialAverage);      // Update the UI as found counts
                                        UpdateTelescopeAlignmentStatusCallback("\"As Found\" read complete");
                                        // Seeding the minimum here lets the comparison below start
                                        // lowering it; before this it is 0 and no unsigned reading
                                        // is smaller.
                                        _manipulatedMinimum = _initialAverage;       // Start the manipulated counts minimum
                                        dialog.EnableAcceptButton();
                                    }
                                }
                                // The live value and the minimum are updated on every valid
                                // sample, during both windows and between them.
                                UpdateLiveValueCallback((int)_channelData[4]);
                                if (_manipulatedMinimum > _channelData[4])
                                {
                                    _manipulatedMinimum = (int)_channelData[4];
                                    UpdateManipulatedMinCallback(_manipulatedMinimum);
                                }

                                // As Left window: it starts on the first sample after accept and
                                // averages the same way as the As Found window; when it ends,
                                // _done stops the loop.
                                if (_accept)
                                {
                                    if (!stp.IsRunning)
                                    {
                                        UpdateTelescopeAlignmentStatusCallback("Capturing \"As Left\" reading");
                                        stp.Start();                                         // Start the timer
                                        finalAverage = 0;
                                        counter = 0;                                         // Counter start
                                    }
                                    counter = counter + 1;
                                    finalAverage = finalAverage + (int)_channelData[4];
                                    if (stp.Elapsed.TotalSeconds > _captureDataDuration)
                                    {
                                        _done = true;
                                        stp.Stop();
                                        finalAverage = finalAverage / counter;
                                        UpdateAsLeftCallback(finalAverage);
                                        UpdateTelescopeAlignmentStatusCallback("\"As Left\" reading complete");
                                    }
                                }
                        }
                        else
                        {
                            UpdateTelescopeAlignmentStatusCallback("Waiting for data from DR");
                        }
                        Thread.Sleep(500);
                    }
                    // Reports are written only after accept. If the dialog closed during the As
                    // Left window, the stopwatch is still running and the partial sum is averaged
                    // here. A completed window has already divided and stopped the stopwatch, so
                    // it is not divided twice.
                    if (_accept)
                    {
                        if (stp.IsRunning)
                            finalAverage = finalAverage / counter;
                        SaveDataToCsv(_initialAverage, finalAverage, _manipulatedMinimum);
                        SaveDataToPDF(_initialAverage, finalAverage, _manipulatedMinimum);
                        UpdateTelescopeAlignmentStatusCallback("Report generation complete.");
                        // Leaves the final status visible for 5 s before the dialog is closed.
                        Thread.Sleep(5000);
                    }
                    }
                    finally
                    {
                        // Close is posted with BeginInvoke because this code runs on a pool thread
                        // and not on the dialog's thread; the checks skip a dialog that is already
                        // gone or has no handle.
                        if (!dialog.IsDisposed && dialog.IsHandleCreated)
                            dialog.BeginInvoke(new Action(dialog.Close));
                    }

                });

                DetectorRawDataReceiver.Start(true);
                // Gives the receiver 5 s before the producer starts sending data.
                Thread.Sleep(5000);
                DetectorChannelDataProducer dataProducer = new DetectorChannelDataProducer(DetectorNode, DetectorDataProcessingMode.RawData, _peadDataLoc, StepDescription);
                dataProducer.Start();

                dialog.ShowDialog();
                // A dialog closed by its window button ends the worker too.
                _done = true;
                dataProducer.Stop();
                // Polls every 500 ms until the producer stops acquiring, so the receiver is
                // stopped only after that.
                while (dataProducer.AcquiringData)
                    Thread.Sleep(500);
                DetectorRawDataReceiver.Stop();
                // Any exception from the worker comes out here; after this await the reports are
                // written and _stepPassed is final.
                await worker.ConfigureAwait(false);

                // Without a PDF pass, an accepted run means the variance check failed, and an
                // unaccepted run means the dialog was closed before accept.
                if (!_stepPassed)
                    if (_accept)
                        throw new StepFailedException(StepDescription, "The variance exceeded the maximum allowable");
                    else
                        throw new StepFailedException(StepDescription, "Telescope alignment was test aborted");
            }

        }

        /// <summary>
        /// The container is used only for the service check, and DetectorNode goes to the data
        /// producer. A missing detector service fails the step before the dialog opens.
        /// </summary>
        private void InitializeNodes()
        {
            Detector = new NodeContainer(_dna2, NodeIds.Detector);
            DetectorNode = _dna2.Client.GetNode(NodeIds.Detector);

            if (Detector.Detector == null)
            {
                throw new StepFailedException(StepDescription, "Detector service not available");
            }
        }
    }

    /// <summary>
    /// Creates prototypes that hold the step settings, either fresh with defaults or read from XML,
    /// and gives each one the Dna2 instance this factory holds.
    /// </summary>
    public class TelescopeAlignmentStepSetFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description { get { return TelescopeAlignmentStepSet.StepDescription; } }

        internal TelescopeAlignmentStepSetFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TelescopeAlignmentStepSetPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TelescopeAlignmentStepSetPrototype));
            var prototype = serializer.Deserialize(dataStream) as TelescopeAlignmentStepSetPrototype;
            // The Dna2 handle is not part of the XML, so it is set again after every load.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class TelescopeAlignmentStepSetPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Write-only, so the factory can attach the handle without exposing it as a serialized
            /// setting.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// DisplayName sets the labels shown for these settings in a property editor, and
            /// Editor with FolderNameEditor gives the folder setting a folder browser.
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }
            [DisplayName("PeakData Folder Location")]
            [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            public string PeakFolderLoc { get; set; }
            [DisplayName("Maximum Variance (counts)")]
            public int MaxVariance { get; set; }
            [DisplayName("Duration for data capture (sec)")]
            public uint CaptureDataDuration { get; set; }
            [DisplayName("Telescope Part Number")]
            public string TelescopePartNumber { get; set; }

            public override string ToString()
            {
                return TelescopeAlignmentStepSet.StepDescription;
            }

            public TelescopeAlignmentStepSetPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // default constructor needed for serialization
            public TelescopeAlignmentStepSetPrototype()
            {
                // Defaults for new prototypes and for any setting missing from a loaded XML file:
                // a 5 s capture window and a 2000-count limit.
                CaptureDataDuration = 5U;
                TelescopePartNumber = "12006512";
                MaxVariance = 2000;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Declares two string inputs on the visitor; the step reads them only when it
                // writes its reports.
                var step = new TelescopeAlignmentStepSet(_dna2, Simulation, CaptureDataDuration, TelescopePartNumber, MaxVariance, PeakFolderLoc, visitor.DeclareStringInput("Operator Name"), visitor.DeclareStringInput("Telescope Serial Number"));
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TelescopeAlignmentStepSetPrototype));
                serializer.Serialize(dataStream, this);
            }


        }
    }
}
