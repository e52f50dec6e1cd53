/*
 * Runs a set number of rounds. Each round reads the waste flag and volume of six entry hotel
 * bottles and the exit hotel bottle W1, appends the values to a CSV report, then waits 6 s. Every
 * request carries the same async id. A listener task started in Execute waits on the board
 * callback for replies with that id and queues them. The read methods send one request, then take
 * one reply with GetResponse before sending the next, so replies are paired with requests purely
 * by arrival order. The factory and prototype rebuild the step from XML and attach the Dna2
 * instance, which the XML does not hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dna2Components.Hotel
{
    public class IterativelyReadAllBottleVolumesStep : IStep
    {
        /// <summary>
        /// Shared by the factory Description and the prototype ToString, and passed as the step
        /// name in every API error check and StepFailedException raised here.
        /// </summary>
        public const string StepDescription = "Hotel - Iteratively request DR waste";

        private Dna2 _dna2;
        private readonly int _iterations;
        private bool _success = true;
        private string _filename;
        private FileStream fs;
        private string _bottleBeingRead = "";
        private Queue<Response> _respQueue = new Queue<Response>();
        private CancellationTokenSource _stopQueue;

        private bool _simulation;
        /// <summary>
        /// Sent with every request and used by the listener to pick replies, so all seven bottles
        /// share one reply queue and ordering is the only way replies are matched.
        /// </summary>
        private ulong _asyncId = 12345;

        private NodeContainer EntryHotel;
        private NodeContainer ExitHotel;

        public IterativelyReadAllBottleVolumesStep(Dna2 dna2, int iterations, bool simulation)
        {
            _dna2 = dna2;
            _iterations = iterations;
            _simulation = simulation;
        }

        public async Task Execute()
        {

            // In simulation nothing is sent to the board and the step succeeds.

            if (_simulation)

                return;
            // Nodes are built only after the simulation check, so a simulated run never creates
            // them or writes the report.
            InitializeNodes();

            // Any report from an earlier run is deleted first, so the file holds only this run's
            // header and rows.
            _filename = Path.Combine(Utils.MTS_REPORT_BASE_DIR, @"BottleVolumes.csv");
				if (File.Exists(_filename))
				{
					File.Delete(_filename);
				}
				
            File.AppendAllText(_filename, "Timestamp,P1 IsWaste,P1 Volume,P2 IsWaste,P2 Volume,E1 IsWaste,E1 Volume,E2 IsWaste,E2 Volume,D1 IsWaste,D1 Volume,D2 IsWaste,D2 Volume,W1 IsWaste,W1 Volume,W2 IsWaste,W2 Volume" + "\n");

            //Start a thread to listen on the response callback queue
            //THIS IS ASYNCHRONOUS! IT WILL NOT LIKELY EXIT BEFORE THE MAIN THREAD!
            _stopQueue = new CancellationTokenSource();
            // Not awaited, so the listener runs beside the loop below; it is started before the
            // first request so replies have a waiter.
            Task.Run(() => ResponseQueue(_stopQueue.Token));

            try
            {
                // With zero or negative iterations the loop is skipped and the report holds only
                // its header.
                for (int i = 0; i < _iterations; i++)
                {
                    // Each round is one row: the timestamp, then each value the read calls below
                    // append with a trailing comma, in call order P1, P2, E1, E2, D1, D2, W1, then
                    // a newline.
                    File.AppendAllText(_filename, DateTime.Now.ToString() + ",");

                    //Enque read requests
                    ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P1);
                    ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P2);
                    ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_E1);
                    ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_E2);
                    ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_D1);
                    ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_D2);
                    ReadWasteBottleVolume(EXIT_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_W1);

                    File.AppendAllText(_filename, "\n");

                    //sleep before sending another query
                    Thread.Sleep(6000);
                }
            }
            finally
            {
                // Ends the listener, also cancelling the wait it is in.
                _stopQueue.Cancel();
            }

            return;
        }

        /// <summary>
        /// Runs until the step ends and moves every response for _asyncId into _respQueue,
        /// which GetResponse drains in arrival order.
        /// </summary>
        private async Task ResponseQueue(CancellationToken stop)
        {
            Response resp = null;
            // Each pass waits at most 60 s, because the linked source cancels when stop is
            // cancelled or the timeout passes, so the loop regularly comes back to check stop.
            while (!stop.IsCancellationRequested)
            {
                CancellationTokenSource _respQueueCts = CancellationTokenSource.CreateLinkedTokenSource(stop);
                _respQueueCts.CancelAfter(60000);

                resp = await _dna2.Callback.WaitForCommand(this._asyncId, _respQueueCts.Token);

                // A wait that returns no reply adds nothing, and the loop simply waits again.
                if (resp != null)
                {
                    // Same lock as GetResponse, because this task and the step's own thread touch
                    // the queue at the same time.
                    lock (_respQueue)
                    {
                        _respQueue.Enqueue(resp);
                    }
                }

            }
            return;
        }
        /// <summary>
        /// Polls the queue once a second for up to 30 tries, so a reply that never comes yields
        /// null after about 30 s; each caller turns that null into a StepFailedException naming the
        /// bottle.
        /// </summary>
        private Response GetResponse()
        {
            Response resp = null;
            int tries = 30;
            while ((tries > 0 ) && (resp == null))
            {
                lock (_respQueue)
                {
                    if (_respQueue.Count > 0)
                    {
                        resp = _respQueue.Dequeue();
                    }
                }
                if (resp == null)
                {
                    tries--;
                    Thread.Sleep(1000); //1 second
                }
            }
            return resp;
        }
        /// <summary>
        /// Sends three exit hotel requests in turn, taking each reply before the next request so
        /// queue order stays matched; the flag and current volume go to the report.
        /// </summary>
        private void ReadWasteBottleVolume(EXIT_HOTEL_RFID_INDEX_MAP_e bottleId)
        {
            int flag;
            int curVolume, maxVolume;
            Response resp;

            Utils.CheckForApiError(ExitHotel.ExitHotel.GetIsWasteBottle((byte)bottleId, _asyncId), StepDescription, "Verifying bottle is waste bottle");
            resp = GetResponse();
            if (resp != null)
            {
                // The exit hotel reply names the waste flag "Flag", while the entry hotel reply
                // uses "IsWaste".
                flag = (int)resp.ParameterByNameAsDecimal("Flag");
                File.AppendAllText(_filename, flag.ToString() + ",");
            }
            else
            {
                throw new StepFailedException(StepDescription, "timed out reading IsWaste flag for bottle " + bottleId);
            }

            // The max volume reply is taken from the queue but not written, which keeps the next
            // reply paired with the current volume request.
            Utils.CheckForApiError(ExitHotel.ExitHotel.GetMaxBottleVolume((byte)bottleId, _asyncId), StepDescription, "getting waste max volume");
            resp = GetResponse();
            if (resp != null)
            {
                maxVolume = (int)resp.ParameterByNameAsDecimal("Volume");
            }
            else
            {
                throw new StepFailedException(StepDescription, "timed out reading max volume for bottle " + bottleId);
            }

            Utils.CheckForApiError(ExitHotel.ExitHotel.GetBottleVolume((byte)bottleId, _asyncId), StepDescription, "reading waste bottle volume");
            resp = GetResponse();
            if (resp != null)
            {
                curVolume = (int)resp.ParameterByNameAsDecimal("Volume"); ;
                File.AppendAllText(_filename, curVolume.ToString() + ",");
            }
            else
            {
                throw new StepFailedException(StepDescription, "timed out reading current volume for bottle " + bottleId);
            }
        }
        /// <summary>
        /// Same pattern for one entry hotel bottle: the waste flag, then the current volume, both
        /// written to the report.
        /// </summary>
        private void ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e bottleId)
        {
            int isWasteFlag;
            int curVolume;
            Response resp;

            Utils.CheckForApiError(EntryHotel.EntryHotel.GetIsWasteBottle((byte)bottleId, _asyncId), StepDescription, "Verifying bottle is not waste bottle");
            resp = GetResponse();
            if (resp != null)
            {
                isWasteFlag = (int)resp.ParameterByNameAsDecimal("IsWaste");
                File.AppendAllText(_filename, isWasteFlag.ToString() + ",");
            }
            else
            {
                throw new StepFailedException(StepDescription, "timed out reading IsWaste flag for bottle " + bottleId);
            }

            Utils.CheckForApiError(EntryHotel.EntryHotel.GetBottleVolume((byte)bottleId, _asyncId), StepDescription, "reading oil bottle volume");
            resp = GetResponse();
            if (resp != null)
            {
                curVolume = (int)resp.ParameterByNameAsDecimal("Volume"); ;
                File.AppendAllText(_filename, curVolume.ToString() + ",");
            }
            else
            {
                throw new StepFailedException(StepDescription, "timed out reading oil volume for bottle " + bottleId);
            }
        }

        private void InitializeNodes()
        {
            EntryHotel = new NodeContainer(_dna2, NodeIds.EntryHotel);
            ExitHotel = new NodeContainer(_dna2, NodeIds.ExitHotel);
        }
    }

	public class IterativelyReadWasteBottleVolumeStepFactory : IStepFactory
	{
		public string Description => IterativelyReadAllBottleVolumesStep.StepDescription;

		private Dna2 _dna2;

		internal IterativelyReadWasteBottleVolumeStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new IterativelyReadWasteBottleVolumeStepPrototype(_dna2);
		}

		/// <summary>
		/// The XML holds only the public properties Simulation and Iterations, so the Dna2 instance
		/// is set from the factory after reading; the stream must contain this prototype type.
		/// </summary>
		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			XmlSerializer ser = new XmlSerializer(typeof(IterativelyReadWasteBottleVolumeStepPrototype));
			IterativelyReadWasteBottleVolumeStepPrototype proto = ser.Deserialize(dataStream) as IterativelyReadWasteBottleVolumeStepPrototype;
			proto.Dna2 = _dna2;
			return proto;
		}

		public class IterativelyReadWasteBottleVolumeStepPrototype : IStepPrototype
		{
			[NonSerialized]
			private Dna2 _dna2;

			/// <summary>
			/// Internal and write-only, so XmlSerializer leaves it out and only the factory can
			/// attach the instance.
			/// </summary>
			internal Dna2 Dna2 { set { _dna2 = value; } }

            // Simulation stuff
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Number of iterations")]
            public int Iterations { get; set; }

			public override string ToString()
			{
				return IterativelyReadAllBottleVolumesStep.StepDescription;
			}

			public IterativelyReadWasteBottleVolumeStepPrototype(Dna2 dna2)
				: this()
			{
				_dna2 = dna2;
			}

			/// <summary>
			/// Used by XmlSerializer and by the Dna2 constructor; Iterations starts at 5 and is
			/// replaced by any value read from the XML.
			/// </summary>
			public IterativelyReadWasteBottleVolumeStepPrototype()
			{
                this.Iterations = 5;
			}

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				// Each call builds a new step from the prototype's current settings; the visitor
				// is not used here.
				var step = new IterativelyReadAllBottleVolumesStep(_dna2, Iterations, Simulation);
				return step;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer ser = new XmlSerializer(typeof(IterativelyReadWasteBottleVolumeStepPrototype));
				ser.Serialize(dataStream, this);
			}
		}
	}
}
