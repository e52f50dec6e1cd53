/*
 * Runs a repeating motion test of the DG stage from a small form and keeps a running count of
 * completed passes in a JSON file per instrument. Initialize must be called after construction and
 * before the form is shown. It reads the DG head position, the heat staker position and the chip
 * width from the controller, or keeps defaults in simulation, and it loads the stored count. Start
 * runs RunTest on a worker thread, which repeats passes of homing and moves until Stop sets the
 * shared _stopTest flag. After each pass the worker saves the count to the file and updates the
 * text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.DG
{
    // Dialog for controlling the DgLifetimeTest, used for testing the dg stage
    public class DgLifetimeTestDialog : Form
    {
        private NodeContainer _dgLocalController;
        private NodeContainer _dgFluidicsController;
        private Dna2 _dna2;
        private readonly string _stepDescription;
        /// <summary>
        /// Written on the UI thread by the Start and Stop handlers and read on the worker thread
        /// between moves, so a stop only takes effect before the next move.
        /// </summary>
        private bool _stopTest;
        private bool _simulation;
        private readonly string _iterationFile;
        private CancellationTokenSource _tokenSource;
        /// <summary>
        /// Pause after homing and after each move: 1 ms in simulation, 200 ms otherwise, set by
        /// Initialize.
        /// </summary>
        private int _delayBetweenPositionsMS;
        /// <summary>
        /// Base positions in millimetres that chip offsets are added to, read from the controller
        /// unless simulating.
        /// </summary>
        private double _dgHeadPos;
        private double _hsPos;
        private double _chipWidth;
        /// <summary>
        /// -1 means no count has been loaded yet; Initialize replaces it with the stored value or
        /// 0.
        /// </summary>
        private int _iterationCount = -1;
        private readonly string _iterationKey = "iteration";

        private System.ComponentModel.IContainer components = null;
        private Button startButton;
        private Button stopButton;
        private Label label1;
        private TextBox iterationTextBox;

        public DgLifetimeTestDialog(string stepDescription, string serialNumber)
        {
            _stepDescription = stepDescription;
            // One count file per serial number under the MTS base folder, so the count carries
            // over between runs of the test.
            _iterationFile = Path.Combine(Utils.DEFAULT_MTS_BASE_DIR, serialNumber, "DG_Lifetime_Count.json");
            InitializeComponent();
        }

        public void Initialize(NodeContainer dgLocalController, NodeContainer dgFluidicsController, Dna2 dna2, bool simulation)
        {
            _delayBetweenPositionsMS = simulation ? 1 : 200;

            _dna2 = dna2;
            _dgLocalController = dgLocalController;
            _dgFluidicsController = dgFluidicsController;
            _stopTest = false;
            _simulation = simulation;
			// This source cancels itself 60000 ms after it is created here, and its token is
			// handed to every MoveAbsolute call.
			_tokenSource = new CancellationTokenSource(60000);
            _dgHeadPos = 0;
            _hsPos = 0;
            _chipWidth = 0.1; //just use default size instead of leaving it at 0

            stopButton.Enabled = false;

            // In simulation both base positions stay 0, so the targets are just multiples of the
            // 0.1 default width.
            if (!simulation)
            {
                var response = Utils.CheckForApiError(_dgLocalController.DGMaster.DGHeadPositionMilliMeters(), _stepDescription, "getting DG Head position");
                _dgHeadPos = response.ParameterByNameAsDecimal("DGHeadPositionMilliMeters");

                response = Utils.CheckForApiError(_dgLocalController.DGMaster.HeatStakerPositionMilliMeters(), _stepDescription, "getting heat staker position");
                _hsPos = response.ParameterByNameAsDecimal("HeatStakerPositionMilliMeters");

                response = Utils.CheckForApiError(_dgLocalController.DGMaster.ChipWidth(), _stepDescription, "getting chip width");
                _chipWidth = response.ParameterByNameAsDecimal("ChipWidth");
            }

            if (File.Exists(_iterationFile))
            {
                var json = File.ReadAllText(_iterationFile);
                // An empty file skips parsing and leaves the count at -1, so it is reset to 0
                // below.
                if (json != "")
                {
                    try
                    {
                        var jsonObject = DotNet.Utils.Formatting.JsonToDictionary(json);
                        // If the lookup or the cast throws, the catch below leaves the count at -1
                        // and it falls through to the reset.
                        if (jsonObject.Count == 1 || jsonObject.ContainsKey(_iterationKey))
                        {
                            _iterationCount = (int)jsonObject[_iterationKey];
                        }
                    }
                    catch (Exception)
                    {
                        // Problems parsing json
                        // Ignore and continue.
                    }
                }
            }
            //if File was empty when load
            if (_iterationCount < 0)
            {
                // The folder is created here, but the file itself is first written by RunTest
                // after the first completed pass.
                if (!Directory.Exists(Path.GetDirectoryName(_iterationFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_iterationFile));
                }
                _iterationCount = 0;
            }

            iterationTextBox.Text = _iterationCount.ToString();
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            stopButton.Enabled = false;
            _stopTest = true;

            // Display a messagebox so they know the test is not stopping right away
            MessageBox.Show("Test will end at the completion of the current move",
                            "Stop Test", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void DgLifetimeTestDialog_Load(object sender, EventArgs e)
        {

        }

        async private void StartButton_Click(object sender, EventArgs e)
        {
            // Start stays disabled for the whole run so a second RunTest cannot share these
            // fields; clearing _stopTest keeps an earlier Stop from ending the new run at once.
            startButton.Enabled = false;
            stopButton.Enabled = true;
            _stopTest = false;

            try
            {
                // Task.Run keeps the UI thread free to handle Stop clicks and the Invoke calls
                // that RunTest makes.
                await Task.Run(() => RunTest());
            }
            catch (Exception ex)
            {
                // A failure on the worker surfaces here on the UI thread after the await and is
                // rethrown wrapped as a StepFailedException.
                throw new StepFailedException(_stepDescription, "Error executing test", ex);
            }
            finally
            {
                // Start is offered again only once the run has ended, including the move in progress
                // when Stop was clicked, or has failed.
                startButton.Enabled = true;
            }

        }

        /// <summary>
        /// One pass homes the stage, then moves through every ChipPosition for each HeadType,
        /// starting from that head's base position. For example, a heat staker base of 10.0 mm, a
        /// chip width of 0.1 and a ChipPosition whose enum value is 3 give 10.0 + 3 × 0.1 = 10.3
        /// mm.
        /// </summary>
        private void RunStagePositionIteration()
        {
            DG_Utils.HomeStage(_dgLocalController, _simulation);
            Thread.Sleep(_delayBetweenPositionsMS);

            foreach (HeadType head in Enum.GetValues(typeof(HeadType)))
            {
                var headPos = head == HeadType.HEAT_STAKER ? _hsPos : _dgHeadPos;

                foreach (ChipPosition chipPosition in Enum.GetValues(typeof(ChipPosition)))
                {
                    if (_stopTest)
                    {
                        // This leaves only the chip loop, but the next head's first check breaks
                        // again, so no further moves happen in this pass.
                        break;
                    }
                        
                    double position = headPos + ((int)chipPosition * _chipWidth);
                    DG_Utils.MoveAbsolute(_dgLocalController.Axis, position, _tokenSource.Token, 
                                          _dgLocalController.DGLocalController, _dgFluidicsController.DGFluidicsController, 
                                          _dgLocalController.DGMaster, _dna2, _simulation);
                    Thread.Sleep(_delayBetweenPositionsMS);
                }
            }
        }

        private void RunTest()
        {
            while (!_stopTest)
            {
                RunStagePositionIteration();
                // A pass cut short by Stop is still counted.
                _iterationCount++;
                string[] lines = { DotNet.Utils.Formatting.DictionaryToJson(new Dictionary<string, object>() { { _iterationKey, _iterationCount } }) };
                // The whole file is rewritten after each pass as one JSON object under the
                // "iteration" key, the shape that Initialize reads back.
                File.WriteAllLines(_iterationFile, lines);
                // Invoke blocks the worker thread until the dialog's UI thread has updated the text box.
                Invoke(new Action(() => iterationTextBox.Text = _iterationCount.ToString()));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form layout; the text box is read-only, so only the code changes the shown count.
        /// </summary>
        private void InitializeComponent()
        {
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.iterationTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(84, 83);
            this.startButton.Margin = new System.Windows.Forms.Padding(2);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(56, 42);
            this.startButton.TabIndex = 29;
            this.startButton.Text = "Start Test";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(161, 83);
            this.stopButton.Margin = new System.Windows.Forms.Padding(2);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(56, 42);
            this.stopButton.TabIndex = 28;
            this.stopButton.Text = "Stop Test";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Iteration Count:";
            // 
            // iterationTextBox
            // 
            this.iterationTextBox.Location = new System.Drawing.Point(157, 38);
            this.iterationTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.iterationTextBox.Name = "iterationTextBox";
            this.iterationTextBox.ReadOnly = true;
            this.iterationTextBox.Size = new System.Drawing.Size(71, 20);
            this.iterationTextBox.TabIndex = 26;
            // 
            // DgLifetimeTestDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 179);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iterationTextBox);
            this.Name = "DgLifetimeTestDialog";
            this.Text = "DgLifetimeTestDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
