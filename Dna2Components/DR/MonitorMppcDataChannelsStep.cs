/*
 * Shows a live chart of the chosen MPPC detector channels while the detector data pipeline runs,
 * and does nothing when the step is set to simulation. Execute checks the detector services and
 * asks the user for a processing mode and a set of channels. It then starts a background loop that
 * plots samples from DetectorRawDataReceiver, starts the receiver and then a
 * DetectorChannelDataProducer, and blocks on the chart. Once the chart is closed it stops the
 * producer, waits for it to stop acquiring, and stops the receiver last, which is the reverse of
 * the start order.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Diagnostics;
using OxyPlot;
using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    public class MonitorMppcDataChannelsStep : IStep
    {
        public const string StepDescription = "DR - Monitor the MPPC data channels";
        const int _numChannels = 5;
        Dna2 _dna2;
        readonly string _peakDataLoc;
        bool _simulation;
        LedType _ledType;
        NodeContainer DetectorLedDrive;
        NodeContainer Detector;
        Node DetectorNode;
        string _colorText = "";
        double _adcValue = 0;
        /// <summary>
        /// Holds the latest sample for each channel, with index i for channel i+1. The background
        /// polling loop assigns a new array here on each valid read.
        /// </summary>
        uint[] _channelData = new uint[_numChannels];
        /// <summary>
        /// These titles are both the names that series are added under and the names they are later
        /// updated under, so AddSeries and UpdateSeries must use the same entry. Keep this array in
        /// step with _channelColors.
        /// </summary>
        string[] _channelTitles = new string[] { "Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 5" };
        OxyColor[] _channelColors = new OxyColor[] { OxyColors.Red, OxyColors.Orange, OxyColors.Green, OxyColors.Blue, OxyColors.DarkViolet };

        public MonitorMppcDataChannelsStep(Dna2 dna2, bool simulation, LedType ledType, string peakDataLoc)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _peakDataLoc = peakDataLoc;
        }

        public async Task Execute()
        {
            if (_simulation == false)
            {
                // first get the data processing mode
                InitalizeNodes();
                MppcChannelSelectionDialog modeSelect = new MppcChannelSelectionDialog();
                DialogResult modeResult = modeSelect.ShowDialog();
                // Cancelling fails the step before any chart, receiver or producer has started, so
                // there is nothing to shut down.
                if (modeResult == DialogResult.Cancel)
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Step cancelled");
                DetectorDataProcessingMode dataProcessingMode = modeSelect.Mode;

                bool[] channelsSelected = modeSelect.ChannelsSelected;

                LineChartDialog chart = new LineChartDialog(_colorText + " ADC Value", 1500, 900, 0, 0, 0, 65000);
                // Only checked channels get a series. With none checked, the chart has no series,
                // but the polling loop still runs until the chart closes.
                for (int i = 0; i < _numChannels; ++i)
                {
                    if (channelsSelected[i])
                    {
                        chart.AddSeries(_channelTitles[i], _channelColors[i]);
                    }
                }

                // This task is not awaited, so the loop runs on a pool thread alongside the rest
                // of Execute. It polls every 100 ms and exits on its own once the chart reports
                // that it is closed.
                Task.Run(async () =>
                {
                    Stopwatch mywatch = new Stopwatch();
                    mywatch.Start();
                    string toDisplay = "";
                    while (!chart.IsClosed)
                    {
                        // The x value is the number of seconds since the loop started. For
                        // example, a read at 2.5 s with channel 3 at 1234 adds the point (2.5,
                        // 1234) to the Channel 3 series and puts "Channel 3 = 1234" in the status
                        // line.
                        double time = mywatch.Elapsed.TotalSeconds;
                        if (DetectorRawDataReceiver.IsDataValid())
                        {
                            _channelData = DetectorRawDataReceiver.GetChannelData();
                            toDisplay = "";
                            for (int i=0; i<_numChannels; ++i)
                            {
                                if (channelsSelected[i])
                                {
                                    chart.UpdateSeries(_channelTitles[i], new DataPoint(time, (double)_channelData[i]));
                                    toDisplay += _channelTitles[i] + " = " + _channelData[i].ToString("D") + "  ";
                                }

                            }
                            chart.UpdateStatus(toDisplay);
                        }
                        else
                        {
                            chart.UpdateStatus("Waiting for data from DR");
                        }
                        System.Threading.Thread.Sleep(100);
                    }
                });


                // start processing data   
                DetectorRawDataReceiver.Start(false);
                // Blocks the calling thread for 5 s after the receiver starts, so the producer is
                // only created once the receiver has been running for that long.
                System.Threading.Thread.Sleep(5000);

                DetectorChannelDataProducer producer = new DetectorChannelDataProducer(DetectorNode, dataProcessingMode, _peakDataLoc, StepDescription);                
                producer.Start();

                // show the chart here
                chart.ShowDialog();

                // Waits without blocking a thread until the chart reports that it is closed, and
                // only then begins shutdown.
                while (!chart.IsClosed)
                {
                    await Task.Delay(100);
                }
                
                producer.Stop();
                // The receiver is stopped only after the producer has finished acquiring, which is
                // checked every 500 ms. This wait has no upper bound.
                while (producer.AcquiringData)
                {
                    System.Threading.Thread.Sleep(500);
                }
                DetectorRawDataReceiver.Stop();
            }
        }

        /// <summary>
        /// Throws StepFailedException if either the LED drive service or the detector service is
        /// missing. DetectorNode, fetched here, is later passed to the producer.
        /// </summary>
        private void InitalizeNodes()
        {
            DetectorLedDrive = new NodeContainer(_dna2, NodeIds.DetectorLedDrive);
            if (DetectorLedDrive.DetectorLedDrive == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DetectorLedDrive service not available");
            }

            Detector = new NodeContainer(_dna2, NodeIds.Detector);
            DetectorNode = _dna2.Client.GetNode(NodeIds.Detector);
            if (Detector.Detector == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Detector service not available");
            }
        }

    }
}
