/*
 * Runs a single-well bottom-finding test on the DR stage while logging load-cell weight against
 * Z-axis position. Execute initializes DR and waits for the load-cell calibration event, enters
 * the diagnostic state and homes the stage. It then starts two background tasks: a sampling loop
 * that charts and records readings about every 100 ms, and DoBottomFinding, which moves to the
 * well, finds the bottom and homes again. The shared _done flag is set when the motion task ends,
 * and it stops the sampling loop. Once the chart dialog closes and the motion task has ended, the
 * paired samples are written to a CSV and the controller is returned to its normal state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;
using OxyPlot;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Drawing;

namespace Dna2Components.DR
{
    /// <summary>
    /// Created by the factory's prototype from its WellNumber and Simulation properties.
    /// </summary>
    public class BottomFindingTestStep: IStep
    {
        /// <summary>
        /// Also returned by the factory's Description and the prototype's ToString, and used as the
        /// step name in every StepFailedException thrown here.
        /// </summary>
        public const string StepDescription = "DR - Bottom Finding Test";
        Dna2 _dna2;
        /// <summary>
        /// One-based well number, held to 1–96 by the constructor; DoBottomFinding sends it
        /// zero-based.
        /// </summary>
        int _wellNum = 0;
        bool _simulation;

        NodeContainer DRZAxis;
        NodeContainer DRMaster;
        /// <summary>
        /// Load-cell scale read once in Execute before sampling starts; the sampling loop divides
        /// each voltage reading by it.
        /// </summary>
        float _voltsPerLb;

        /// <summary>
        /// Shared between the two background tasks: the motion task sets it when DoBottomFinding
        /// returns or throws, and the sampling loop checks it before each sample.
        /// </summary>
        bool _done = false;

        /// <summary>
        /// Parallel lists filled by the sampling loop with one entry each per sample, so index i in
        /// both lists describes the same moment; Execute writes them out as CSV rows.
        /// </summary>
        List<int> stepCounts = new List<int>();
        List<float> weights = new List<float>();

        public BottomFindingTestStep(Dna2 dna2, int wellNum, bool simulation)
        {
            // Rejects wells outside 1–96, such as 0 or 97, before any field is set.
            if (wellNum < 1 || wellNum > 96)
            {
                throw new StepFailedException(StepDescription, wellNum.ToString() + " is not a valid well number");
            }

            _dna2 = dna2;
            _wellNum = wellNum;
            _simulation = simulation;
        }

        /// <summary>
        /// This is the method that does all the work. It will get called when the step is run.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the hardware, no chart is shown and no CSV is
            // written.
            if (_simulation)
                return Task.FromResult<object>(null);
            // This must run first, because every later call goes through DRMaster or DRZAxis,
            // including those in DoBottomFinding and the sampling loop.
            InitializeNodes();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Step Count,Weight");

            var response = Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription, "getting the DR loadcell volts/lb");
            // Fetched before the sampling loop starts, so the weight conversion has its divisor
            // from the first sample onwards.
            _voltsPerLb = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

            // wait for load cell calibration event
            EventSet es = new EventSet(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DrMasterEvents.LOADCELL_CALIBRATED));

            es.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DrMasterEvents.LOADCELL_CALIBRATED));
            es.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DrMasterEvents.LOADCELL_CALIBRATION_FAILED));

            Utils.CheckForApiError(DRMaster.DRMasterSvc.InitializeDr(), StepDescription, "initializiing DR");

            // With WaitTypes.Any, Wait returns true as soon as one listed event arrives, and
            // EventsTriggered[0] tells which one it was; any event other than LOADCELL_CALIBRATED
            // counts as a failed initialization.
            es.Activate(EventSet.WaitTypes.Any);

            // 300000 ms is five minutes.
            if (es.Wait(300000))
            {
                if (es.EventsTriggered[0].EventId != (byte)DrMasterEvents.LOADCELL_CALIBRATED)
                {
                    throw new StepFailedException(StepDescription, "DR initialize failed.");
                }
            }
            else // TIMEDOUT
            {
                throw new StepFailedException(StepDescription, "DR initialize timed out");
            }

            // put it in diagnostic mode
            Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterDiagnosticState(), StepDescription, "entering diagnostic mode");

            // Fixed five-second pause between entering the diagnostic state and starting the
            // homing sequence.
            Thread.Sleep(5000);

            // homed events
            EventSet es2 = new EventSet(
                new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_HOMED));

            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_COMMAND_FAILED));
            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_PLATE_FOUND));

            // The set is armed before HomeStage is sent, so a homing event raised right after the
            // command is already being listened for.
            es2.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage");

            // should have homed
            if (es2.Wait(10000))
            {
                // If COMMAND_FAILED or PLATE_FOUND arrives first, homing ends as a failure.
                if (es2.EventsTriggered[0].EventId != (byte)DrStageEvents.DR_STAGE_HOMED)
                {
                    throw new StepFailedException(StepDescription, "stage did not home");
                }
            }
            else // TIMEDOUT
            {
                throw new StepFailedException(StepDescription, "stage homing timed out");
            }

            // The weight series goes on the first chart (index 0) and the encoder series on the
            // second chart added by AddLineChart (index 1). UpdateStatus and UpdateSeries in the
            // loop use the same indices.
            LineChartDialog chart = new LineChartDialog("Loadcell Weight", 1000, 500, 0, 0, 0, 8);
            chart.AddLineChart("Z Axis Encoder", 1000, 500, 0, 0, 0, 20000);
            string weightSeries = "Current Weight";
            chart.AddSeries(weightSeries, OxyColors.Green, 0);
            string stepCountSeries = "Z Axis Encoder";
            chart.AddSeries(stepCountSeries, OxyColors.Red, 1);

            // Each pass reads the load-cell voltage and the Z position, then waits 100 ms, so
            // passes are spaced by 100 ms plus the time the two device calls take. The loop ends
            // once _done is set.
            Task.Run(async () =>
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                while (!_done)
                {
                    // get load cell voltage
                    var weightResponse = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                    // The reading is divided by _voltsPerLb below, so 2.0 V at 0.5 V/lb gives 4.0
                    // lb.
                    float volts = weightResponse.ParameterByNameAsDecimal("Volts");

                    // convert to weight
                    var weight = volts / _voltsPerLb;

                    // Seconds since the loop started; both series share this x value, so the two
                    // charts line up in time.
                    var x = sw.Elapsed.TotalSeconds;

                    chart.UpdateStatus("Current weight = " + weight.ToString(), 0);
                    chart.UpdateSeries(weightSeries, new DataPoint(x, weight), 0);

                    // get z axis logical poition

                    weightResponse = Utils.CheckForApiError(DRZAxis.Axis.CurrentLogicalPosition(), StepDescription, "getting the z axis logical position count");
                    // Cast to int for the encoder chart and for the CSV's Step Count column.
                    int stepCount = (int)weightResponse.ParameterByNameAsDecimal("StepCount");

                    chart.UpdateStatus("Logical step count = " + stepCount.ToString(), 1);
                    chart.UpdateSeries(stepCountSeries, new DataPoint(x, stepCount), 1);

                    // Both lists get one entry per pass, which keeps them the same length for the
                    // CSV loop.
                    stepCounts.Add(stepCount);
                    weights.Add(weight);

                    await Task.Delay(100);
                }
            });


            // The motion sequence runs off the UI thread so that ShowDialog below can keep the
            // chart responsive. Exceptions thrown inside this task are observed after the chart closes.
            Task motionTask = Task.Run(async () =>
            {
                try
                {
                    DoBottomFinding();
                }
                finally
                {
                    _done = true;
                }
            });

            // This call blocks until the user closes the chart and the motion sequence has ended, so
            // the CSV holds whatever samples were collected up to that moment.
            chart.ShowDialog();
            // GetResult rethrows the motion task's own exception rather than an
            // AggregateException; in that case no CSV is written and EnterNormalState is not sent.
            motionTask.GetAwaiter().GetResult();


            // One row per sample, with the step count first and then the weight, matching the
            // header.
            for (int i = 0; i < stepCounts.Count; i++)
            {
                sb.AppendLine(String.Format("{0},{1}", stepCounts[i].ToString(), weights[i].ToString()));
            }

            // The CSV goes in a Config folder beside the entry assembly, and the folder is created
            // if it is missing.
            string folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            folder = Path.Combine(folder, "Config");

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            // For example, well 5 writes bottom_finding_well_5.csv, replacing any earlier file for
            // that well.
            File.WriteAllText(Path.Combine(folder, "bottom_finding_well_" + _wellNum.ToString().Trim() + ".csv"), sb.ToString());

            // Leaves the diagnostic state entered earlier; this is reached only when every prior
            // step succeeded.
            Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterNormalState(), StepDescription, "entering normal state");


            // Execute does its work synchronously and returns an already-completed task.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Runs on the motion task: go to the well, move to the safe Z height, find the bottom and
        /// retract, then home. Each command gets a fresh EventSet armed before it is sent, so
        /// events from an earlier stage are not read. A COMMAND_FAILED or PLATE_FOUND event
        /// arriving first, or a timeout, throws. InitializeNodes must already have run.
        /// </summary>
        private void DoBottomFinding()
        {

            // settled event
            EventSet es2 = new EventSet(
                new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_AT_WELL));

            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_COMMAND_FAILED));
            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_PLATE_FOUND));

            // GoToWell below takes the zero-based index, so well 1 is sent as 0 and well 96 as 95.
            es2.Activate(EventSet.WaitTypes.Any);

            // go to well 0
            Utils.CheckForApiError(DRMaster.DRStage.GoToWell(((byte)(_wellNum - 1))), StepDescription, "going to well 0");

            // settled event
            if (es2.Wait(5000))
            {
                if (es2.EventsTriggered[0].EventId != (byte)DrStageEvents.DR_STAGE_AT_WELL)
                {
                    throw new StepFailedException(StepDescription, "stage did not settle at well 0");
                }
            }
            else // TIMEDOUT
            {
                throw new StepFailedException(StepDescription, "timed out waiting for the stage to settle at well 0");
            }

            // update events
            es2 = new EventSet(
                new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_REACHED_SAFE_BOTTOM_FINDING_Z_HEIGHT));

            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_COMMAND_FAILED));
            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_PLATE_FOUND));

            es2.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(DRMaster.DRStage.PositionToStartFindingBottom(), StepDescription, "bottom finding");

            // The first three stages each get 5 s; the final homing gets 10 s.
            if (es2.Wait(5000))
            {
                if (es2.EventsTriggered[0].EventId != (byte)DrStageEvents.DR_STAGE_REACHED_SAFE_BOTTOM_FINDING_Z_HEIGHT)
                {
                    throw new StepFailedException(StepDescription, "stage did not reach the safe height");
                }
            }
            else // TIMEDOUT
            {
                throw new StepFailedException(StepDescription, "timed out waiting for the stage to reach the safe height");
            }

            // settled event
            es2 = new EventSet(
                new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_BOTTOM_FIND_COMPLETE));

            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_COMMAND_FAILED));
            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_PLATE_FOUND));

            es2.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(DRMaster.DRStage.BottomFindAndRetract(), StepDescription, "bottom finding");

            if (es2.Wait(5000))
            {
                if (es2.EventsTriggered[0].EventId != (byte)DrStageEvents.DR_STAGE_BOTTOM_FIND_COMPLETE)
                {
                    throw new StepFailedException(StepDescription, "stage did not settle at waste well");
                }
            }
            else // TIMEDOUT
            {
                throw new StepFailedException(StepDescription, "bottom finding timed out");
            }

            // homed event
            es2 = new EventSet(
                new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_HOMED));

            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_COMMAND_FAILED));
            es2.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DrStageEvents.DR_STAGE_PLATE_FOUND));


            es2.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage");

            // should have homed
            if (es2.Wait(10000))
            {
                if (es2.EventsTriggered[0].EventId != (byte)DrStageEvents.DR_STAGE_HOMED)
                {
                    throw new StepFailedException(StepDescription, "stage did not home");
                }
            }
            else // TIMEDOUT
            {
                throw new StepFailedException(StepDescription, "stage homing timed out");
            }


            // _done is also set by the caller when an earlier check throws, so the sampling loop
            // stops either way.
            _done = true;
        }



        /// <summary>
        /// Initializes the NodeContainer objects of the step.
        /// </summary>
        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }

        /// <summary>
        /// Shows a modal prompt prefilled with value and repeats until the text parses as an
        /// integer from 1 to 96, then returns the last DialogResult. Non-numeric text is caught and
        /// the dialog simply reappears; a number out of range shows "Entry invalid" first. Pressing
        /// Cancel does not end the loop on its own.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref int value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            bool done = false;

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value.ToString();

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width grows with the auto-sized prompt but never drops below 300: a label ending
            // at 250 keeps 300, and one ending at 400 gives 410.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = DialogResult.None;

            while (!done)
            {
                dialogResult = form.ShowDialog();
                try
                {
                    // value is assigned before the range check, so an out-of-range entry such as
                    // 120 is stored in value while the dialog is shown again.
                    value = Int32.Parse(textBox.Text);

                    if (value < 1 || value > 96)
                        MessageBox.Show("Entry invalid");
                    else
                        done = true;
                }
                catch { }
            }
            return dialogResult;
        }
    }
}
