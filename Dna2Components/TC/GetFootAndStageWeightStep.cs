/*
 * Measures the weight resting on the DR stage load cell. It first reads the calibration values
 * from the device, then moves the X axis out of its flag and drives the Z stage down by the
 * configured height. Finally it converts the kill-switch ADC voltage to pounds. With the graph on,
 * background tasks poll the load cell, plot it against the kill threshold and watch for a
 * kill-switch event, and the shared _testStatus field stops them all; the stage is then raised
 * again. Without the graph, ten readings are averaged. The factory and its XML-serializable
 * prototype carry the settings and expose the weight as a step output.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2DLib;
using StepInterfaces.Attributes;
using StepInterfaces;
using NLog;
using System.Xml.Serialization;
using OxyPlot;
using OxyPlot.Series;
using C1.Win.C1Chart;
using OxyPlot.WindowsForms;

namespace Dna2Components.TC
{
   public class GetFootAndStageWeightStep : IStep
   {
      #region Public Step Factory Class
      /// <summary>
      /// Shared by the factory's Description and the prototype's ToString, and passed to
      /// Utils.CheckForApiError to name the step in error reports.
      /// </summary>
      public const string StepDescription = "DR - Get foot and stage weight";

      private Dna2 _dna2;
      private int _stageHeight;
      /// <summary>
      /// Load cell voltage read once before any motion, taken as the zero-pound reference.
      /// </summary>
      private double _zeroLbsVolts;
      private double _voltsPerLb;
      /// <summary>
      /// Starts at 0 so that the averaging branch's running sum of ten readings begins from
      /// nothing.
      /// </summary>
      private double _loadCellVolts = 0;
      /// <summary>
      /// Pounds computed as (volts - zero volts) / volts per pound; for example, 2.5 V with a 0.5 V
      /// zero and 0.2 V/lb gives 10 lb. It is written by the monitor loop and read by the plot task
      /// and the output getter.
      /// </summary>
      private double _loadCellWeight;
      /// <summary>
      /// The wiper setting converted to pounds, so it can share the chart axis with the weight
      /// series.
      /// </summary>
      private double _zAxisThreshold;
      private bool _showGraph;
      private bool _simulation;

      /// <summary>
      /// Shared stop signal: every background loop keeps running only while this is InProgress.
      /// </summary>
      private TestStatus _testStatus;
      private NodeContainer DRXAxis;
      private NodeContainer DRZAxis;
      private NodeContainer DRMaster;
      #endregion

      public GetFootAndStageWeightStep(Dna2 dna2, int stageHeight, bool showGraph, bool simulation)
      {
         _dna2 = dna2;
         _stageHeight = stageHeight;
         _showGraph = showGraph;
         _simulation = simulation;
      }

      public async Task Execute()
      {
         // In simulation no hardware is touched, and the output weight stays at 0.
         if (!_simulation)
         {
            // Initialize nodes and status
            InitializeNodes();
            _testStatus = TestStatus.InProgress;


            Response response = Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription, "getting the DR loadcell volts/lb");
            _voltsPerLb = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound"); 
            response = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
            _zeroLbsVolts = response.ParameterByNameAsDecimal("Volts");

            // Set Kill threshold to current wiper value
            response = Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription, "getting wiper value");
            int wiperValue = (int)response.ParameterByNameAsDecimal("Value");
            // Counts become volts, and volts are then divided by volts per pound, giving the same
            // units as _loadCellWeight.
            _zAxisThreshold = Utils.CountsToVolts((ushort)wiperValue) / _voltsPerLb;

            // Start monitoring the load cell weight
            Task monitor = null;
            if (_showGraph)
            {
               // This starts before any motion, so the weight keeps updating while the stage
               // moves. It exits only when the status leaves Normal, and is awaited once the
               // stage is back, so a failed read fails the step.
               monitor = Task.Run(MonitorLoadCell);
            }

            // The chart is built in both branches but only shown when _showGraph is set.
            var chart = new LineChartDialog("Loadcell Weight", 1000, 500, 0.0, 0.0, 0.0, 15.0);
            var thresholdSeries = "Kill Switch Threshold";
            chart.AddSeries(thresholdSeries, OxyColors.Red, 0);
            var weightSeries = "Current Weight";
            chart.AddSeries(weightSeries, OxyColors.Green, 0);

            response = Utils.CheckForApiError(DRMaster.DRStage.XDirOutOfFlag(), StepDescription, "getting XDirOutOfFlag");
            int XDirOutOfFlag = (int)response.ParameterByNameAsDecimal("XDirOutOfFlag");


            // Activating the event set before the move is commanded lets the wait catch an
            // AxisSettled event even from a short move.
            EventSet Event = new EventSet(new Event(DRXAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));

            Event.Activate(EventSet.WaitTypes.All);
            DRXAxis.Axis.Position((byte)XDirOutOfFlag, 500);
            // On timeout the status is set to Failed, which ends the monitor loop, and the chart
            // is disposed before throwing.
            bool bMoveCompleted = Event.Wait(10000);        // 10 seconds
            if (!bMoveCompleted)
            {
               _testStatus = TestStatus.Failed;
               chart.Dispose();
               throw new SystemException("Timeout while waiting for " + Event.ToString());
            }

            response = Utils.CheckForApiError(DRMaster.DRStage.ZDirOutOfFlag(), StepDescription, "getting ZDirOutOfFlag");
            int ZDirOutOfFlag = (int)response.ParameterByNameAsDecimal("ZDirOutOfFlag");
            // Opposite of the out-of-flag direction, used later to raise the stage back: 1 maps to
            // 0, and any other value maps to 1.
            int invertedDirection = (ZDirOutOfFlag == 1) ? 0 : 1;

            // Move the stage to full DOWN position
            Event = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));

            Event.Activate(EventSet.WaitTypes.All);
            // Lowers the stage by _stageHeight micro-steps, 5000 by default, so that the foot
            // loads the cell.
            DRZAxis.Axis.Position((byte)ZDirOutOfFlag, (uint)_stageHeight);
            bMoveCompleted = Event.Wait(10000);        // 10 seconds
            if (!bMoveCompleted)
            {
               _testStatus = TestStatus.Failed;
               chart.Dispose();
               throw new SystemException("Timeout while waiting for " + Event.ToString());
            }
            // Gives the load a second to settle before any reading is taken.
            System.Threading.Thread.Sleep(1000);

            if (_showGraph)
            {
               // Read the loadcell weight after building pressure for accurate reading
               response = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
               // This single reading is only shown in the status text; the monitor loop overwrites
               // it about every 10 ms.
               _loadCellVolts = response.ParameterByNameAsDecimal("Volts");

               // Monitor for pressure increase
               _ = Task.Run(async () =>
                  {
                     var stopwatch = new Stopwatch();
                     stopwatch.Start();

                     while (!chart.IsClosed && _testStatus == TestStatus.InProgress)
                     {
                        var elapsed = stopwatch.Elapsed;
                        var xTime = elapsed.TotalSeconds;
                        chart.UpdateStatus($"Current weight = {_loadCellWeight} volts = {_loadCellVolts}");
                        chart.UpdateSeries(thresholdSeries, new DataPoint(xTime, _zAxisThreshold));
                        chart.UpdateSeries(weightSeries, new DataPoint(xTime, _loadCellWeight));

                        await Task.Delay(100);
                     }
                  }
               );

               // Fire-and-forget: its ten-minute wait is not cancelled when the chart closes.
               _ = Task.Run(MonitorKillSwitch);

               // ShowDialog blocks until the user closes the dialog. Setting Cancelled then stops
               // the plot and monitor loops, and the loop below keeps it Cancelled until IsClosed
               // reports true.
               chart.ShowDialog();
               _testStatus = TestStatus.Cancelled;
               while (!chart.IsClosed)
               {
                  await Task.Delay(100);
                  _testStatus = TestStatus.Cancelled;
               }

               // Move the stage back to the current height
               Event = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));
               Event.Activate(EventSet.WaitTypes.All);
               // Moves the same number of micro-steps in the inverted direction, returning the
               // stage to its starting height.
               DRZAxis.Axis.Position((byte)invertedDirection, (uint)_stageHeight);
               bMoveCompleted = Event.Wait(10000);        // 10 seconds
               if (!bMoveCompleted) throw new SystemException("Timeout while waiting for " + Event.ToStringS());
               System.Threading.Thread.Sleep(1000);
               // The monitor is only non-null in this branch, where it was started.
               await monitor;
            }
            else
            {
               // Take 10 load cell readings and get the average
               for (int ii = 0; ii < 10; ++ii)
               {
                  response = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "reading the DR Z axis kill switch value");
                  _loadCellVolts += response.ParameterByNameAsDecimal("Volts");
                  Thread.Sleep(500);
               }
               _loadCellVolts = _loadCellVolts / 10.0;
               _loadCellWeight = (_loadCellVolts - _zeroLbsVolts) / _voltsPerLb;
            }
         }
      }

      /// <summary>
      /// Returns the last computed weight: 0 before Execute or in simulation, and in graph mode the
      /// last value written before the monitor stopped.
      /// </summary>
      public double GetFootAndStageWeight()
      {
         return _loadCellWeight;
      }

      private void MonitorLoadCell()
      {
         // Reads roughly every 10 ms. A failed read throws out of the loop, faulting the monitor
         // task that Execute awaits.
         while (_testStatus == TestStatus.InProgress)
         {
            Response response = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
            _loadCellVolts = response.ParameterByNameAsDecimal("Volts");
            _loadCellWeight = (_loadCellVolts - _zeroLbsVolts) / _voltsPerLb;
            Thread.Sleep(10);
         }
      }

      private async Task MonitorKillSwitch()
      {
         // Listens on the Z node for the ADC-based motion service reporting that the kill switch
         // stopped the motor.
         EventSet Event = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.AdcBasedMotion, (byte)Dna2CSharp.AdcBasedMotionServiceEvents.KillSwitchStoppedMotor));

         Event.Activate(EventSet.WaitTypes.Any);
         // Waits for KillSwitch event
         // Runs on its own thread, flags the kill when equipment reaches the kill weight
         if (Event.Wait(600000))        // Wait 10 min
         {
            // A Failed status stops both monitor loops, just as closing the chart does.
            _testStatus = TestStatus.Failed;
            // The message box blocks only this background task until it is acknowledged.
            System.Windows.Forms.MessageBox.Show("Kill switch triggered!!!", "Kill Switch", System.Windows.Forms.MessageBoxButtons.OK);
         }
      }

      /// <summary>
      /// Must run before any device call in Execute, since every read and move goes through these
      /// containers.
      /// </summary>
      private void InitializeNodes()
      {
         DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
         DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
         DRXAxis = new NodeContainer(_dna2, NodeIds.AxisX);
      }
   }

   public class GetFootAndStageWeightStepFactory : IStepFactory
   {
      private Dna2 _dna2;

      public string Description { get { return GetFootAndStageWeightStep.StepDescription; } }

      internal GetFootAndStageWeightStepFactory(Dna2 dna2)
      {
         _dna2 = dna2;
      }

      public IStepPrototype CreateNew()
      {
         return new GetFootAndStageWeightStepPrototype(_dna2);
      }

      public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
      {
         XmlSerializer _serializer = new XmlSerializer(typeof(GetFootAndStageWeightStepPrototype));
         var instance = _serializer.Deserialize(dataStream) as GetFootAndStageWeightStepPrototype;
         // The Dna2 reference is not part of the XML, so it is reattached from the factory after
         // deserializing.
         instance.Dna2 = _dna2;
         return instance;
      }

      public class GetFootAndStageWeightStepPrototype : IStepPrototype
      {
         [NonSerialized]
         private Dna2 _dna2;
         /// <summary>
         /// Set-only and internal, so XmlSerializer, which writes public readable members, never
         /// writes it.
         /// </summary>
         internal Dna2 Dna2 { set { _dna2 = value; } }

         #region Step Properties
         [SimulationFlag]
         [DisplayName("Simulation")]
         public bool Simulation { get; set; }
         [DisplayName("Stage height (micro-steps)")]
         public int StageHeight { get; set; }
         [DisplayName("Show Graph")]
         public bool ShowGraph { get; set; }
         #endregion

         public override string ToString()
         {
            return GetFootAndStageWeightStep.StepDescription;
         }

         #region Intialization
         /// <summary>
         /// Defaults for a new step: 5000 micro-steps, graph on, and Simulation false.
         /// </summary>
         public GetFootAndStageWeightStepPrototype(Dna2 dna2)
             : this()
         {
            _dna2 = dna2;
            StageHeight = 5000;
            ShowGraph = true;
         }

         /// <summary>
         /// XmlSerializer needs a parameterless constructor. An instance built this way has no Dna2
         /// until the factory sets one.
         /// </summary>
         public GetFootAndStageWeightStepPrototype()
         {
            // This is so we can serialize.
         }
         #endregion

         #region Step Members
         public IStep Instantiate(IInstantiationVisitor visitor)
         {
            var step = new GetFootAndStageWeightStep(_dna2, StageHeight, ShowGraph, Simulation);
            // The getter itself is registered rather than a value, so the output reflects whatever
            // weight the step holds when it is read.
            visitor.DeclareDoubleOutput(step.GetFootAndStageWeight, "Foot and stage weight voltage", true);

            return step;
         }

         public void Serialize(Stream dataStream, ISerializeFileService fileServices)
         {
            // Writes the public properties Simulation, StageHeight and ShowGraph, which
            // Deserialize reads back.
            XmlSerializer _serializer = new XmlSerializer(typeof(GetFootAndStageWeightStepPrototype));
            _serializer.Serialize(dataStream, this);
         }
         #endregion
      }
   }
}
