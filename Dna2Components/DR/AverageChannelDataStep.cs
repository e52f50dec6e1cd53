/*
 * Reads one snapshot of detector channel counts and keeps it for a single selected channel.
 * Execute starts the raw-data receiver, waits 5 s, starts a channel data producer and polls every
 * second until the receiver reports valid data. It then copies the counts, stops the producer,
 * waits for it to finish acquiring and stops the receiver. GetSelectedChannelData returns the
 * stored count afterwards.
 */
using System.Threading;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.DR
{
    public class AverageChannelDataStep : IStep
    {
        public const string StepDescription = "DR - Average data acquired from 1 channel";

        private Dna2 _dna2;
        private bool _simulation;

        private NodeContainer Detector;
        private Node DetectorNode;

        /// <summary>
        /// Stays zero until Execute copies in a snapshot, so the output is 0 in simulation mode or
        /// before the step has run.
        /// </summary>
        private uint[] _channelData = new uint[5];
        private readonly ChannelType _selectedChannel;
        private readonly string _peakDataLoc;

        public AverageChannelDataStep(Dna2 dna2,
                                      bool simulation,
                                      ChannelType selectedChannel,
                                      string peakDataLoc)

        {
            _dna2 = dna2;
            _selectedChannel = selectedChannel;
            _peakDataLoc = peakDataLoc;
            _simulation = simulation;
        }

        /// <summary>
        /// Contains no await, so it runs synchronously. The first valid snapshot is the one kept,
        /// and no further samples are combined with it.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                DetectorRawDataReceiver.Start(false);

                Thread.Sleep(5000);

                DetectorChannelDataProducer dcdp = new DetectorChannelDataProducer(DetectorNode,
                                                                                   DetectorDataProcessingMode.FilteringAndDecimatedPeak,
                                                                                   _peakDataLoc,
                                                                                   StepDescription);
                dcdp.Start();

                // Keeps polling once a second for as long as the receiver reports no valid data.
                while(!DetectorRawDataReceiver.IsDataValid())
                {
                    Thread.Sleep(1000);
                }
                _channelData = DetectorRawDataReceiver.GetChannelData();

                dcdp.Stop();
                while (dcdp.AcquiringData)
                {
                    Thread.Sleep(500);
                }
                DetectorRawDataReceiver.Stop();
            }
        }

        public double GetSelectedChannelData()
        {
            // Indexes the five-slot array by the enum's numeric value.
            return (double)_channelData[(byte)_selectedChannel];
        }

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
