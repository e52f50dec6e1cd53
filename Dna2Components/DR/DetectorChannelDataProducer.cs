using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.DR
{
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class DetectorChannelDataProducer
    {
        private bool _stopRequested;
        private bool _acquiringData;
        private DetectorDataProcessingMode _mode;
        private Node _detectorNode;
        private Detector _detector;
        private string _wellddpeakJsonFile;
        private VectorByte _plateData;
        private string _stepDescription;
        private Task _producer;

        public DetectorChannelDataProducer(Node detectorNode, DetectorDataProcessingMode mode, string peakDataLoc, string stepDescription)
        {
            _detectorNode = detectorNode;
            _detector = _detectorNode.GetDetector();
            _mode = mode;
            _stepDescription = stepDescription;

            _stopRequested = false;
            _acquiringData = false;
            // Only the A01 well file is used. The constructor throws if that file is missing, so
            // no producer exists without its test data.
            _wellddpeakJsonFile = Path.Combine(peakDataLoc, "A01.ddpeakjson");
            if (!File.Exists(_wellddpeakJsonFile))
            {
                throw new StepFailedException(_stepDescription, "DetectorChannelDataProducer cannot start acquisition because file " + _wellddpeakJsonFile + " does not exist");
            }
            _plateData = new VectorByte(Encoding.UTF8.GetBytes(_wellddpeakJsonFile));


            // The detector is configured here once. Every loop iteration reuses these settings.
            _detector.GetFPGAVersion();
            _detector.SetDataSource(0, 0, 0, 0, 0);
            _detector.SetTriggerMode(0);
            _detector.SetDataProcessingMode((byte)_mode);
            UInt32 SfyIpAddress =
                (UInt32)(IPAddress.NetworkToHostOrder((int)IPAddress.Parse("10.3.98.1").Address));
            _detector.SetRawDataReceiverAddress(SfyIpAddress, 2000);
        }


        /// <summary>
        /// If the loop failed (an upload timed out), its exception is thrown here to the step waiting
        /// for acquisition to end, instead of the flag staying true for ever.
        /// </summary>
        public bool AcquiringData
        {
            get
            {
                if (_producer != null && _producer.IsFaulted)
                    _producer.GetAwaiter().GetResult();
                return _acquiringData;
            }
        }

        public void Start()
        {
            _acquiringData = true;
            _stopRequested = false;

            // The loop runs in the background, so Start returns at once. An exception thrown
            // inside the loop reaches the caller through AcquiringData.
            _producer = Task.Run(async () => { DataProducer(); });
        }

        /// <summary>
        /// Stop only sets a flag. The current iteration, including its upload wait, finishes first,
        /// and AcquiringData stays true until then.
        /// </summary>
        public void Stop()
        {
            _stopRequested = true;
        }

        private void DataProducer()
        {
          while (!_stopRequested)
          {
              // The test data is reloaded on every pass, before acquisition starts.
              _detectorNode.Transfer(DetectorBulkTransferTypes.BulkTypeMultiPlateData, _plateData);
              _detectorNode.Transfer(DetectorBulkTransferTypes.BulkTypeDataTransfer, _wellddpeakJsonFile);

              _detector.StartAquisition();
              // Acquisition runs for about 500 ms per pass.
              Thread.Sleep(500);

              EventSet wellAllDataUploaded = new EventSet(new Event(NodeIds.Detector, ServiceTypes.Detector, (byte)DetectorEvents.AllDataUploaded));
              // The event set is armed before StopAquisition, so an upload event that comes at once ends the wait.
              wellAllDataUploaded.Activate(EventSet.WaitTypes.Any);
              _detector.StopAquisition();
              // The loop waits up to 120000 ms (two minutes) for the upload, then fails the step.
              bool waitResult = wellAllDataUploaded.Wait(120000);
              if (!waitResult)
              {
                  throw new StepFailedException(_stepDescription, "DetectorChannelDataProducer timed out waiting for AllDataUploaded event");
              }
          }
          // This flag is cleared only when the loop exits normally. After a timeout exception it
          // stays true, and AcquiringData throws that exception.
          _acquiringData = false;
        }
    }
}
