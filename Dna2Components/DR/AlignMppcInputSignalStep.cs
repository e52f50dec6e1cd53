/*
 * Runs an interactive MPPC alignment test. It starts the detector raw-data receiver and a channel
 * data producer, then shows a modal dialog with live counts for the two channels of the chosen
 * MPPC pair. After the operator accepts, it averages those counts over a set duration, checks them
 * against minimum thresholds and writes CSV and PDF reports. A background task polls the receiver
 * every half second, feeds the dialog through the three public callbacks and does the averaging,
 * while Execute blocks in ShowDialog on the calling thread. The two sides share _done, _accept and
 * _stepPassed; Execute reads the result only after stopping acquisition and waiting for that task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;
using StepInterfaces.Exceptions;
using NLog;
using DotNet.Utils;
using Dna2DLib;

namespace Dna2Components.DR
{
    public class AlignMppcInputSignalStep : IStep
    {
        private Dna2 _dna2;
        public const string StepDescription = "DR - Align the MPPC input signal";
        /// <summary>
        /// Set by the dialog's Quit button, by the polling task once the capture period ends, and
        /// by Execute after the dialog closes; the polling loop exits as soon as it is true.
        /// </summary>
        private bool _done = false;
        private readonly bool _simulation;

        private NodeContainer Detector;
        private Node DetectorNode;

        /// <summary>
        /// Five-slot snapshot of per-channel counts, replaced whole by each GetChannelData call;
        /// only the two slots of the selected MPPC pair are read.
        /// </summary>
        private uint[] _channelData = new uint[5];
        private readonly MppcType _mppcType;
        /// <summary>
        /// The FAM/RED pair of settings applies to channel 1 or channel 3, and the HEX/NIR pair to
        /// channel 2 or channel 4, depending on _mppcType.
        /// </summary>
        private readonly uint _famRedTarget;
        private readonly uint _famRedThreshold;
        private readonly uint _hexNirTarget;
        private readonly uint _hexNirThreshold;
        private readonly uint _captureDataDuration;
        private readonly string _mppcPartNo;
        /// <summary>
        /// Read with Get() only when the reports are written, so the reports carry the values
        /// current at the end of the test.
        /// </summary>
        private readonly IInputSource<string> _operatorName;
        private readonly IInputSource<string> _mppcSerialNo;
        /// <summary>
        /// Set by the dialog's accept button; once it is true, every valid sample is added to the
        /// running sums.
        /// </summary>
        private bool _accept = false;
        /// <summary>
        /// Written by the polling task and read by Execute only after that task has finished.
        /// </summary>
        private bool _stepPassed = false;

        /// <summary>
        /// Invoked from the polling task's thread; Execute subscribes the dialog's handlers before
        /// starting the task.
        /// </summary>
        public UpdateStatusDelegate UpdateStatusCallback;
        public SetFirstChannelCountsDelegate SetFirstChannelCountsCallback;
        public SetSecondChannelCountsDelegate SetSecondChannelCountsCallback;

        private readonly string _peakDataLoc;

        public AlignMppcInputSignalStep(Dna2 dna2,
                                        bool simulation,
                                        MppcType mppcType,
                                        uint famRedTarget,
                                        uint famRedThreshold,
                                        uint hexNirTarget,
                                        uint hexNirThreshold,
                                        uint captureDataDuration,
                                        string mppcPartNo,
                                        string peakDataLoc,
                                        IInputSource<string> operatorName,
                                        IInputSource<string> mppcSerialNo)
        {
            _dna2 = dna2;
            _mppcType = mppcType;
            _simulation = simulation;
            _famRedTarget = famRedTarget;
            _famRedThreshold = famRedThreshold;
            _hexNirTarget = hexNirTarget;
            _hexNirThreshold = hexNirThreshold;
            _captureDataDuration = captureDataDuration;
            _mppcPartNo = mppcPartNo;
            _peakDataLoc = peakDataLoc;
            _mppcSerialNo = mppcSerialNo;
            _operatorName = operatorName;
        }


        /// <summary>
        /// The polling task starts its capture stopwatch on the next valid sample after this flag
        /// is set.
        /// </summary>
        private void DataAcceptedCallbackFn()
        {
            _accept = true;

        }

        /// <summary>
        /// Stops the polling loop without setting _accept, so no report is written and Execute
        /// reports the test as aborted.
        /// </summary>
        private void QuitCallackFn()
        {
            _done = true;
        }

        /// <summary>
        /// Appends one result row to a per-type CSV under the report base directory and writes the
        /// header first if the file does not exist yet. If the Optics_Reports directory cannot be
        /// created, a message box is shown and nothing is written.
        /// </summary>
        private void SaveDataToCsv(int famRedAve, int hexNirAvg, bool passed)
        {
            String dateStr;
            String timeStr;
            dateStr = DateTime.Now.ToString("dd-MMM-yyyy");
            timeStr = DateTime.Now.ToString("h:mm:ss tt");
            string reportDir = Path.Combine(Dna2DLib.Utils.MTS_REPORT_BASE_DIR, "Optics_Reports");
            if (!Directory.Exists(reportDir))
            {
                try
                {
                    Directory.CreateDirectory(reportDir);
                }
                catch (Exception)
                {
                    string errorMsg = "Invalid Path! Cannot create directory with path: " + reportDir;
                    MessageBox.Show(errorMsg);
                    return;
                }
            }
            // FamHex gets its own file; any other type goes to the RED-NIR file.
            string rptFileName = _mppcType == MppcType.FamHex ? "FAM-HEX_MPPC_Alignment.csv" : "RED-NIR_MPPC_Alignment.csv";
            string rptFilePath = Path.Combine(reportDir, rptFileName);
            if (!File.Exists(rptFilePath))
            {
                String csvHeader = "Current Date, Current Time, MPPC P/N, MPPC S/N, Operator Name, FAM Threshold, FAM Target, FAM Counts, HEX Threshold, HEX Target, HEX Counts,Test Result";
                if (_mppcType != MppcType.FamHex)
                {
                    csvHeader = "Current Date, Current Time, MPPC P/N, MPPC S/N, Operator Name, RED Threshold, RED Target, RED Counts, NIR Threshold, NIR Target, NIR Counts,Test Result";
                }

                using (StreamWriter rptFileHandle = File.AppendText(rptFilePath))
                {
                    rptFileHandle.WriteLine(csvHeader);
                }

            }

            string testRes = passed == true ? "PASS" : "FAIL";

            // Column order matches the header: threshold, target and then measured average for
            // each channel, with the FAM/RED fields used for RED and the HEX/NIR fields used for
            // NIR.
            string rptData = dateStr + "," + timeStr + "," + _mppcPartNo + "," + _mppcSerialNo.Get() + "," + _operatorName.Get() + "," + _famRedThreshold
                             + "," + _famRedTarget + "," + famRedAve + "," + _hexNirThreshold + "," + _hexNirTarget
                             + "," + hexNirAvg + "," + testRes + "\n";

            using (StreamWriter rptFileHandle = File.AppendText(rptFilePath))
            {
                rptFileHandle.WriteLine(rptData);
            }

        }

        /// <summary>
        /// Builds a centred list of the settings, measured averages and PASS/FAIL verdict, labelled
        /// FAM/HEX for FamHex and RED/NIR otherwise, and saves it as a PDF under Optics_Reports.
        /// </summary>
        private void SaveDataToPdf(int famRedAvg, int hexNirAvg, bool passed)
        {
            ReportPdf reportPdf;

            if (_mppcType == MppcType.FamHex)
            {
                reportPdf = new ReportPdf(_operatorName.Get(), "FAM/HEX MPPC P/N:  " + _mppcPartNo, _mppcSerialNo.Get(), "FAM-HEX MPPC Alignment", "Optics_Reports");
            }
            else
            {
                reportPdf = new ReportPdf(_operatorName.Get(), "RED/NIR MPPC PN:   " + _mppcPartNo, _mppcSerialNo.Get(), "RED-NIR MPPC Alignment", "Optics_Reports");
            }

            List<string> testResults = new List<string>();
            testResults.Add("MPPC type:  " + _mppcType.ToString());
            if (_mppcType == MppcType.FamHex)
            {
                testResults.Add("FAM counts minimum threshold:  " + _famRedThreshold.ToString());
                testResults.Add("FAM counts target value:  " + _famRedTarget.ToString());
                testResults.Add("FAM counts actual value:  " + famRedAvg.ToString());
                testResults.Add("HEX counts minimum threshold:  " + _hexNirThreshold.ToString());
                testResults.Add("HEX counts target value:  " + _hexNirTarget.ToString());
                testResults.Add("HEX counts actual value:  " + hexNirAvg.ToString());
            }
            else
            {
                testResults.Add("RED counts minimum threshold:  " + _famRedThreshold.ToString());
                testResults.Add("RED counts target value:  " + _famRedTarget.ToString());
                testResults.Add("RED counts actual value:  " + famRedAvg.ToString());
                testResults.Add("NIR counts minimum threshold:  " + _hexNirThreshold.ToString());
                testResults.Add("NIR counts target value:  " + _hexNirTarget.ToString());
                testResults.Add("NIR counts actual value:  " + hexNirAvg.ToString());
            }

            testResults.Add(" ");
            if (passed == true)
            {
                testResults.Add("Test Result:  PASS");
            }
            else
            {
                testResults.Add("Test Result:  FAIL");
            }

            reportPdf.AddCenteredText(testResults, 0);
            reportPdf.SavePdf("");
        }

        /// <summary>
        /// Contains no await, so it runs synchronously on the caller's thread and blocks in
        /// ShowDialog until the dialog closes. In simulation mode it does nothing and the step
        /// completes without failure.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {

                InitializeNodes();

                // Reset on each run so flags left over from an earlier execution cannot end the
                // loop or count as an acceptance.
                _done = false;
                _stepPassed = false;
                _accept = false;

                string channelType1 = "";
                string channelType2 = "";

                // These are only the dialog labels; any other type leaves them empty.
                switch (_mppcType)
                {
                    case MppcType.FamHex:
                        channelType1 = "FAM";
                        channelType2 = "HEX";
                        break;
                    case MppcType.RedNir:
                        channelType1 = "RED";
                        channelType2 = "NIR";
                        break;
                }

                MppcInputSignalAlignmentDialog dialog = new MppcInputSignalAlignmentDialog(channelType1, _famRedTarget, _famRedThreshold,
                    channelType2, _hexNirTarget, _hexNirThreshold);

                SetFirstChannelCountsCallback += dialog.SetFirstChannelCountsCallbackFn;
                SetSecondChannelCountsCallback += dialog.SetSecondChannelCountsCallbackFn;
                UpdateStatusCallback += dialog.UpdateStatusCallbackFn;
                dialog.DataAcceptedCallback += DataAcceptedCallbackFn;
                dialog.QuitCallback += QuitCallackFn;
                // Accept stays disabled until the first valid data arrives, so the operator cannot
                // accept before any counts are shown.
                dialog.DisableAcceptButton();
                // Started before the receiver, so it shows the waiting status until data becomes
                // valid. It runs on a pool thread, which is why it closes the dialog through
                // BeginInvoke.
                Task dialogTask = Task.Run(async () =>
                {
                    Stopwatch stopWatch = new Stopwatch();
                    int count = 0;
                    int sum = 0;
                    int sum2 = 0;
                    bool averaged = false;

                    bool inAcceptMode = true;

                    while (!_done && !dialog.IsDisposed)
                    {
                        if (DetectorRawDataReceiver.IsDataValid())
                        {
                            // Runs once, on the first valid sample: the status changes and Accept
                            // is enabled.
                            if (inAcceptMode)
                            {
                                UpdateStatusCallback("Processing DR data");
                                dialog.EnableAcceptButton();
                                inAcceptMode = false;
                            }

                            _channelData = DetectorRawDataReceiver.GetChannelData();

                            int firstCount = 0;
                            int secondCount = 0;

                            switch (_mppcType)
                            {
                                case MppcType.FamHex:
                                    firstCount = (int)_channelData[(uint)ChannelType.Channel_1];
                                    secondCount = (int)_channelData[(uint)ChannelType.Channel_2];
                                    break;
                                case MppcType.RedNir:
                                    firstCount = (int)_channelData[(uint)ChannelType.Channel_3];
                                    secondCount = (int)_channelData[(uint)ChannelType.Channel_4];
                                    break;
                            }

                            SetFirstChannelCountsCallback(firstCount);
                            SetSecondChannelCountsCallback(secondCount);

                            // The averaging window starts with the first sample after accept, and
                            // each half-second poll adds one sample. For example, counts of 100,
                            // 110 and 120 sum to 330 and average to 110 by integer division.
                            if (_accept)
                            {
                                if (!stopWatch.IsRunning)
                                {
                                    stopWatch.Start();

                                    UpdateStatusCallback("Please wait...saving data.");
                                }
                                double ts = stopWatch.Elapsed.TotalSeconds;
                                ++count;
                                sum += firstCount;
                                sum2 += secondCount;
                                if (stopWatch.Elapsed.TotalSeconds > _captureDataDuration)
                                {
                                    _done = true;
                                    averaged = true;
                                    sum = sum / count;
                                    sum2 = sum2 / count;
                                }

                            }
                        }
                        else
                        {
                            UpdateStatusCallback("Waiting for data from DR");
                        }
                        // The half-second period sets both the live display rate and how many
                        // samples fall into the capture window.
                        Thread.Sleep(500);
                    }

                    try
                    {
                        // No report is written unless the operator accepted.
                        if (_accept)
                        {
                            // Handles a dialog closed before the capture period ended by averaging
                            // the partial sums. If no sample was taken, the sums stay 0, which
                            // cannot exceed any threshold, so the test fails.
                            if (!averaged && count > 0)
                            {
                                sum = sum / count;
                                sum2 = sum2 / count;
                            }
                            // Both averages must be strictly above their minimum thresholds, while
                            // the targets only go into the reports. For example, with a threshold
                            // of 1000, an average of 1000 fails and 1001 passes.
                            _stepPassed = sum > _famRedThreshold && sum2 > _hexNirThreshold;
                            SaveDataToCsv(sum, sum2, _stepPassed);
                            SaveDataToPdf(sum, sum2, _stepPassed);
                            UpdateStatusCallback("Report generation complete.");
                            // Keeps the completion message visible for a few seconds before the
                            // dialog is closed.
                            Thread.Sleep(5000);
                        }
                    }
                    finally
                    {
                        // BeginInvoke needs a window handle, so closing is skipped when the dialog
                        // never created one.
                        if (dialog.IsHandleCreated)
                        {
                            dialog.BeginInvoke((Action)dialog.Close);
                        }
                    }

                });

                // Waits 5 s after starting the receiver before the producer is created and
                // started.
                DetectorRawDataReceiver.Start(true);

                Thread.Sleep(5000);

                DetectorChannelDataProducer dcdp = new DetectorChannelDataProducer(DetectorNode,
                                                                                   DetectorDataProcessingMode.FilteringAndDecimatedPeak,
                                                                                   _peakDataLoc,
                                                                                  StepDescription);
                dcdp.Start();

                dialog.ShowDialog();
                // A dialog closed by its window button ends the polling task too.
                _done = true;

                // Shutdown order: stop the producer, wait until it no longer reports acquisition,
                // stop the receiver, then wait for the polling task, which may still be writing
                // reports and sleeping.
                dcdp.Stop();

                while (dcdp.AcquiringData)
                {
                    Thread.Sleep(500);
                }
                DetectorRawDataReceiver.Stop();
                dialogTask.GetAwaiter().GetResult();

                // _accept separates a measured failure from an abort, because it tells whether the
                // operator accepted before the dialog closed.
                if (!_stepPassed)
                {
                    if (_accept)
                    {
                        throw new StepFailedException(StepDescription, "MPPC counts failed to exceed the minimum thresholds");
                    }
                    else
                    {
                        throw new StepFailedException(StepDescription, "MPPC alignment test was aborted");
                    }
                }
            }
        }

        /// <summary>
        /// The container is used only to confirm that the detector service exists; the node is what
        /// the producer is given.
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
}
