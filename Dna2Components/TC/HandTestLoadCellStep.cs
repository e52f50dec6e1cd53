/*
 * Runs an operator-driven check of the TC lid-force load cell: it reads a baseline, shows a live
 * chart, and passes once the load cell voltage reaches a threshold. XML-deserialized prototypes
 * get the Dna2 instance afterwards, and Instantiate hands the threshold, baseline limit and
 * simulation flag to the step. Execute checks the baseline and raises the threshold by it. It then
 * starts two unawaited tasks: one polls the load cell and sets the pass or failure status, the
 * other redraws the chart every 100 ms and marks the test cancelled when the chart is closed. The
 * fields _testStatus, _loadCellVolts, _thresholdVoltage and _failureDescription are shared between
 * these tasks and the thread that shows the dialog.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using StepInterfaces;
using StepInterfaces.Exceptions;
using DotNet.Utils;
using Dna2DLib;
using OxyPlot;
using OxyPlot.Series;
using System.IO;
using System.Xml.Serialization;


namespace Dna2Components.TC
{
	public class HandTestLoadCellStepFactory : IStepFactory
	{
		private Dna2 _dna2;

		public string Description {
			get { return HandTestLoadCellStep.StepDescription; }
		}

		internal HandTestLoadCellStepFactory (Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew ()
		{
			return new HandTestLoadCellStepPrototype (_dna2);
		}

		public IStepPrototype Deserialize (Stream dataStream, IDeserializeFileService fileServices)
		{
			XmlSerializer serializer = new XmlSerializer (typeof(HandTestLoadCellStepPrototype));
			HandTestLoadCellStepPrototype prototype = serializer.Deserialize (dataStream) as HandTestLoadCellStepPrototype;
			prototype.Dna2 = _dna2;
			return prototype;
		}

		public class HandTestLoadCellStepPrototype : IStepPrototype
		{
            [NonSerialized]
			private Dna2 _dna2;
		
			internal Dna2 Dna2 {set { _dna2 = value; }}

            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; } // Flag to Indicate that this step should get simulated

            /// <summary>
            /// Execute adds the baseline reading to this value, so it acts as a rise above baseline
            /// rather than an absolute level.
            /// </summary>
            [DisplayName("Load Cell Response Theshold Voltage")]
            public double ThresholdVoltage { get; set; }

            [DisplayName("Maximum Acceptable Baseline Voltage")]
            public double MaxBaselineVoltage { get; set; }


			public override string ToString ()
			{
				return HandTestLoadCellStep.StepDescription;
			}

			public HandTestLoadCellStepPrototype (Dna2 dna2) : this ()
			{
				_dna2 = dna2;
			}

			public HandTestLoadCellStepPrototype ()
			{
                // Default baseline limit; XML deserialization overwrites it when the file holds a
                // value.
                MaxBaselineVoltage = 0.25;
			}
			public IStep Instantiate (IInstantiationVisitor visitor)
			{
				// No outputs are declared; the step reports its result only by completing or
				// throwing.
				HandTestLoadCellStep step = new HandTestLoadCellStep (_dna2,
                                                                        ThresholdVoltage,
                                                                        MaxBaselineVoltage,
                                                                        Simulation);
                                                                   
				                                                   
				return step;
			}

			public void Serialize (Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer (typeof(HandTestLoadCellStepPrototype));
				serializer.Serialize (dataStream, this);
			}
		}
	}

    public class HandTestLoadCellStep : IStep
    {

        public const string StepDescription = "TC - Hand test lid force loadcell";

        Dna2 _dna2;
        double _thresholdVoltage;
        double _firstReading;
        double _maxBaselineVoltage;
        double _loadCellVolts = 0;
        bool _simulation;
		string _failureDescription = "";
		/// <summary>
		/// Shared by Execute, the polling task and the chart task; any value other than InProgress
		/// ends both loops.
		/// </summary>
		TestStatus _testStatus;
        private NodeContainer TCLocalController;   // Manages TCLocalController Connect/Disconnect.

        public HandTestLoadCellStep(Dna2 dna2, double thresholdVoltage, double maxBaselineVoltage, bool simulation)
        {
            _dna2 = dna2;
            _thresholdVoltage = thresholdVoltage;
			_maxBaselineVoltage = maxBaselineVoltage;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                Func<Task> lambda = null;

				InitializeNodes();
				_testStatus = TestStatus.InProgress;

				Response response = Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "getting load cell voltage");
				_loadCellVolts = response.ParameterByNameAsDecimal("Value");
				// Example: with the default limit of 0.25 V, a baseline reading of 0.30 V fails
				// here before any chart is shown.
				if (_loadCellVolts > _maxBaselineVoltage)
				{
					throw new StepFailedException(StepDescription, string.Format("Initial load cell reading of {0} volts exceeds the maximum allowable baseline of {1} volts", _loadCellVolts, _maxBaselineVoltage));
				}
				// Example: a configured threshold of 1.0 V with a baseline of 0.1 V becomes 1.1 V,
				// so the operator must raise the reading by the configured amount.
				_thresholdVoltage += _loadCellVolts;

				// Errors from MonitorLoadCell are caught here and turned into a Failed status and
				// message, because nothing awaits this task.
				if (lambda == null) lambda = async () =>
				{
					try
					{
						MonitorLoadCell();
					}
					catch (Exception ex)
					{
						_failureDescription = ex.Message;
						_testStatus = TestStatus.Failed;
					}
				};
                // Polling runs on a pool thread, unawaited, so ShowDialog below can block this
                // thread; it ends on success or once _testStatus leaves InProgress.
                Task.Run(lambda);

				var chart = new LineChartDialog ("Loadcell Volts", 1000, 500, 0, 0, 0, _thresholdVoltage +0.1);
				string thresholdSeries = "Voltage Threshold";
				chart.AddSeries (thresholdSeries, OxyPlot.OxyColors.Red); 
				string voltageSeries = "Current Voltage";
				chart.AddSeries (voltageSeries, OxyPlot.OxyColors.Green);

				Task.Run(async() =>
				         {
				var stopWatch = new Stopwatch();
					stopWatch.Start();
					// Closing the chart turns the status to Cancelled, which also ends the polling
					// loop in MonitorLoadCell.
					while(_testStatus==TestStatus.InProgress)
					{
						if (chart.IsClosed)
						{
							_testStatus=TestStatus.Cancelled;
							_failureDescription = "Heat Staker test cancelled";
						}
						var t = stopWatch.Elapsed.TotalSeconds;
						// The time axis is seconds since this task started; the threshold is
						// plotted as a flat line next to the live reading.
						chart.UpdateSeries (thresholdSeries, new DataPoint (t, _thresholdVoltage));
						chart.UpdateSeries (voltageSeries, new DataPoint (t, _loadCellVolts));

						await Task.Delay (100);
					}
				});

				chart.ShowDialog ();

				// The status is checked once ShowDialog returns; anything other than Passed fails
				// the step with the stored description, which is empty if no task has set one.
				if (_testStatus != TestStatus.Passed) {
					throw new StepFailedException (StepDescription, _failureDescription);
				}
				// After a pass, Execute completes only once the chart reports that it is closed.
				while (!chart.IsClosed)
				{
					await Task.Delay(100);
				}
            }
        }
        void MonitorLoadCell()
        {
            // A single reading is taken before the loop, so a load cell already at the threshold
            // passes without any sleep.
            Response response = Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "getting load cell voltage");
            _loadCellVolts = response.ParameterByNameAsDecimal("Value");
            // Exits on reaching the threshold or once the status is no longer InProgress; Passed is
            // set only when the last reading reached the threshold.
            while (_loadCellVolts < _thresholdVoltage && _testStatus == TestStatus.InProgress)
            {
                response = Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "getting load cell voltage");
                _loadCellVolts = response.ParameterByNameAsDecimal("Value");
                // A blocking sleep is used here because this code runs on a pool thread; the 100
                // ms period matches the chart refresh.
                Thread.Sleep(100);
            }
            if(_loadCellVolts >= _thresholdVoltage)
                _testStatus = TestStatus.Passed;
        }
		
		
		void InitializeNodes()
		{
			// Builds a new NodeContainer on each Execute; if its TCLocalController is null, the
			// step fails before the baseline is read.
			TCLocalController = new NodeContainer (_dna2, NodeIds.TCLocalController);

			if (TCLocalController.TCLocalController == null)
			{
				throw new StepFailedException(StepDescription, "TCLocalController service not available");
			}

		}

        

       
    }
}
