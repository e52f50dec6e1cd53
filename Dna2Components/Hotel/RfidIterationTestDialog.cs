/*
 * Runs a repeated RFID read test on the hotel bottles, logging each pass to a CSV file while a
 * small dialog shows progress. Initialize resets state, rewrites the log header and starts two
 * background loops. ResponseQueue waits for callback responses tagged with _asyncId and queues
 * them, while ReadRfids sends a waste-flag request and a volume request for each bottle and takes
 * each reply from that queue through GetResponse. Each complete pass writes one row and raises the
 * iteration count shown in the dialog. The Stop button, a failed read or an exception ends the
 * read loop, which then stops the queue loop and closes the dialog.
 */
using Dna2DLib;
using DotNet.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Dna2DLib.Utils;
using System.IO;

namespace Dna2Components.Hotel
{
    public class RfidIterationTestDialog : Form
    {
        private string _filename;
        private FileStream fs;
        private string _stepDescription;
        private int _iteration = 0;
        /// <summary>
        /// Set by the Stop button, EndTest or the exception handler; ReadRfids checks it only at
        /// the top of each pass.
        /// </summary>
        private bool _stopTest = false;
        /// <summary>
        /// Set once the read loop ends, so ResponseQueue leaves its loop after its current wait
        /// finishes.
        /// </summary>
        private bool _stopQueue = false;
        private NodeContainer EntryHotel = null;
        private NodeContainer ExitHotel = null;
        private Dna2 _dna2;
        private Label label1;
        private TextBox iterationTextBox;
        private Button stopButton;
        private Label label2;
        private TextBox currentTextBox;
        /// <summary>
        /// Filled by the ResponseQueue task and drained by the read loop on another thread, locking
        /// on the queue between them.
        /// </summary>
        Queue<Response> _respQueue = new Queue<Response>();
        /// <summary>
        /// The same tag goes with every bottle request and with each WaitForCommand call in
        /// ResponseQueue.
        /// </summary>
        private ulong _asyncId = 12345;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; Initialize must be called before the dialog is shown in order
        /// to start the test.
        /// </summary>
        public RfidIterationTestDialog(string stepDescription)
        {
            _stepDescription = stepDescription;
            InitializeComponent();
        }

        /// <summary>
        /// Called after the dialog is created.
        /// </summary>
        public void Initialize(Dna2 dna2, NodeContainer entryHotel, NodeContainer exitHotel)
        {
            _dna2 = dna2;
            EntryHotel = entryHotel;
            ExitHotel = exitHotel;
            _iteration = 0;
            _stopTest = false;
            _stopQueue = false;
            // The log is deleted first, so each run starts with only the header row. The header's
            // Timestamp plus 16 columns follow the order ReadRfids writes: P1, P2, E1, E2, D1, D2,
            // then W1, W2, each as a flag followed by a volume.
            _filename = Path.Combine(MTS_REPORT_BASE_DIR, "BottleVolumes.csv");

            // Create a log file;
            if (File.Exists(_filename))
            {
                File.Delete(_filename);
            }
            File.AppendAllText(_filename, "Timestamp,P1 IsWaste,P1 Volume,P2 IsWaste,P2 Volume,E1 IsWaste,E1 Volume,E2 IsWaste,E2 Volume,D1 IsWaste,D1 Volume,D2 IsWaste,D2 Volume,W1 IsWaste,W1 Volume,W2 IsWaste,W2 Volume\n");

            // The read loop marshals its updates to the dialog, which needs the window handle
            // before ShowDialog runs; it is made here, on the thread that shows the dialog.
            CreateHandle();
            // Both loops run on thread pool threads; the returned tasks are not awaited, so
            // the read loop catches and reports its own exceptions.
            Task.Run(async () => { ResponseQueue(); });
            // Any exception from the read loop stops both loops and shows the error. The dialog is
            // then closed through BeginInvoke, because Close must run on the UI thread.
            Task.Run(async () =>
            {
                try
                {
                    ReadRfids();
                }
                catch (Exception ex)
                {
                    _stopTest = true;
                    _stopQueue = true;
                    MessageBox.Show(ex.Message, "RFID Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.BeginInvoke(new Action(this.Close));
                }
            });
        }

        /// <summary>
        /// Runs until _stopQueue is set and keeps responses in arrival order. GetResponse takes the
        /// oldest, so a reply is paired with its request only by that order.
        /// </summary>
        private async Task ResponseQueue()
        {
            while(!_stopQueue)
            {
                // Each wait gets a fresh 60000 ms token, and the loop sees _stopQueue only after
                // the current wait ends.
                var cancellationToken = new System.Threading.CancellationTokenSource(60000);
                Response resp = await _dna2.Callback.WaitForCommand(_asyncId, cancellationToken.Token);

                // A null result is skipped and the loop waits again.
                if (resp != null)
                {
                    lock (_respQueue)
                    {
                        _respQueue.Enqueue(resp);
                    }
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread and marshals text box updates and the close to the UI thread.
        /// </summary>
        private void ReadRfids()
        {
            while (!_stopTest)
            {
                // Each pass starts a row with the time. Every later value is written with a
                // trailing comma, and the row ends at the newline after the last bottle.
                File.AppendAllText(_filename, DateTime.Now.ToString() + ",");

                // Entry hotel bottles are read only when an entry hotel was given. With one hotel
                // absent, the row has fewer fields than the header.
                if (EntryHotel != null)
                {
                    // Read Probes Oil 1
                    BeginInvoke(new Action(() => currentTextBox.Text = "Probes 1"));
                    var success = ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P1);
                    if (!success)
                    {
                        // EndTest sets _stopTest, so continue ends the loop without writing the
                        // row's newline or counting the pass. The end message is appended on that
                        // same line.
                        EndTest("Probes Oil bottle 1 volume read did not complete successfully");
                        continue;
                    }

                    // Read Probes Oil 2
                    BeginInvoke(new Action(() => currentTextBox.Text = "Probes 2"));
                    success = ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P2);
                    if (!success)
                    {
                        EndTest("Probes Oil bottle 2 volume read did not complete successfully");
                        continue;
                    }

                    // Read Evagreen Oil 1
                    BeginInvoke(new Action(() => currentTextBox.Text = "Evagreen 1"));
                    success = ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_E1);
                    if (!success)
                    {
                        EndTest("Evagreen oil bottle 1 volume read did not complete successfully");
                        continue;
                    }

                    // Read Evagreen Oil 2
                    BeginInvoke(new Action(() => currentTextBox.Text = "Evagreen 2"));
                    success = ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_E2);
                    if (!success)
                    {
                        EndTest("Evagreen Oil bottle 2 volume read did not complete successfully");
                        continue;
                    }

                    // Read DR Oil 1
                    BeginInvoke(new Action(() => currentTextBox.Text = "DR Oil 1"));
                    success = ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_D1);
                    if (!success)
                    {
                        EndTest("DR Oil bottle 1 volume read did not complete successfully");
                        continue;
                    }

                    // Read DR Oil 2
                    BeginInvoke(new Action(() => currentTextBox.Text = "DR Oil 2"));
                    success = ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_D2);
                    if (!success)
                    {
                        EndTest("DR Oil bottle 2 volume read did not complete successfully");
                        continue;
                    }
                }

                if (ExitHotel != null)
                {
                    // Read Waste 1
                    BeginInvoke(new Action(() => currentTextBox.Text = "Waste 1"));
                    var success = ReadWasteBottleVolume(EXIT_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_W1);
                    if (!success)
                    {
                        EndTest("Waste bottle 1 volume read did not complete successfully");
                        continue;
                    }

                    // Read Waste 2
                    BeginInvoke(new Action(() => currentTextBox.Text = "Waste 2"));
                    success = ReadWasteBottleVolume(EXIT_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_W2);
                    if (!success)
                    {
                        EndTest("Waste bottle 2 volume read did not complete successfully");
                        continue;
                    }
                }

                File.AppendAllText(_filename, "\n");
                // Counted only when every bottle in the pass was read.
                _iteration++;
                // Copied to a local so the queued update shows this pass's count, even if
                // _iteration changes before the update runs.
                var it = _iteration.ToString();
                BeginInvoke(new Action(() => iterationTextBox.Text = it));
            }
            File.AppendAllText(_filename, "Ending RFID read test");
            // Stops the response loop and closes the dialog on the UI thread once reading has
            // ended by any path other than an exception.
            _stopQueue = true;
            this.BeginInvoke(new Action(this.Close));
        }

        private void EndTest(string msg)
        {
            // The message box is shown on the worker thread and blocks the read loop until it is
            // dismissed. Reading ends once it returns.
            _stopTest = true;
            File.AppendAllText(_filename, msg);
            MessageBox.Show(msg, "RFID Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
        }

        /// <summary>
        /// Polls the queue up to three times, sleeping one second after each empty poll, so it
        /// gives up after about three seconds. For example, a reply queued at 1.5 s is missed at 0
        /// s and 1 s and found at 2 s. If nothing arrives by 3 s, it returns null, which the bottle
        /// readers treat as a failed read.
        /// </summary>
        private Response GetResponse()
        {
            Response resp = null;
            int count = 3;  //Wait a max of 3 seconds to get a reply
            while (count > 0 && resp == null)
            {
                if (_respQueue.Count > 0)
                {
                    lock (_respQueue)
                    {
                        resp = _respQueue.Dequeue();
                    }
                }
                else
                {
                    count--;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            return resp;
        }

        /// <summary>
        /// Returns successfull or not
        /// </summary>
        private Boolean ReadWasteBottleVolume(EXIT_HOTEL_RFID_INDEX_MAP_e bottleId)
        {

            // Each bottle takes two request and reply rounds: the waste flag, then the volume,
            // each appended to the row as soon as it arrives. A missing reply returns false at
            // once and leaves the row partly written.
            CheckForApiError(ExitHotel.ExitHotel.GetIsWasteBottle((byte)bottleId, _asyncId), _stepDescription,
                "Verifying bottle is waste bottle");
            var resp = GetResponse();
            if (resp != null)
            {
                int isWaste = (int)resp.ParameterByNameAsDecimal("Flag");
                File.AppendAllText(_filename, isWaste.ToString() + ",");
            }
            else
            {
                return false;
            }

            CheckForApiError(ExitHotel.ExitHotel.GetBottleVolume((byte)bottleId, _asyncId), _stepDescription,
                "reading waste bottle volume");
            resp = GetResponse();
            if (resp != null)
            {
                int vol = (int)resp.ParameterByNameAsDecimal("Volume");
                File.AppendAllText(_filename, vol.ToString() + ",");
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns successfull or not
        /// </summary>
        private Boolean ReadOilBottleVolume(ENTRY_HOTEL_RFID_INDEX_MAP_e bottleId)
        {
            // Runs the same two rounds as ReadWasteBottleVolume, against the entry hotel, for one
            // oil bottle.
            CheckForApiError(EntryHotel.EntryHotel.GetIsWasteBottle((byte)bottleId, _asyncId), _stepDescription,
                "Verifying bottle is not waste bottle");
            var resp = GetResponse();
            if (resp != null)
            {
                int isWaste = (int)resp.ParameterByNameAsDecimal("IsWaste");
                File.AppendAllText(_filename, isWaste.ToString() + ",");
            }
            else
            {
                return false;
            }

            CheckForApiError(EntryHotel.EntryHotel.GetBottleVolume((byte)bottleId, _asyncId), _stepDescription,
                "reading oil bottle volume");
            resp = GetResponse();
            if (resp != null)
            {
                int vol = (int)resp.ParameterByNameAsDecimal("Volume");
                File.AppendAllText(_filename, vol.ToString() + ",");
            }
            else
            {
                return false;
            }

            return true;
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Takes effect only at the start of the next pass, so the current pass finishes and is
            // logged first.
            _stopTest = true;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container if one was created; the base Form
            // disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the dialog's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.iterationTextBox = new TextBox();
            this.stopButton = new Button();
            this.label2 = new Label();
            this.currentTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Iteration Count:";
            // 
            // iterationTextBox
            // 
            this.iterationTextBox.Location = new System.Drawing.Point(175, 79);
            this.iterationTextBox.Name = "iterationTextBox";
            this.iterationTextBox.Size = new System.Drawing.Size(100, 22);
            this.iterationTextBox.TabIndex = 2;
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(133, 137);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 54);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "Stop Test";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new EventHandler(this.stopButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "Current Read:";
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // currentTextBox
            // 
            this.currentTextBox.Location = new System.Drawing.Point(175, 33);
            this.currentTextBox.Name = "currentTextBox";
            this.currentTextBox.ReadOnly = true;
            this.currentTextBox.Size = new System.Drawing.Size(100, 22);
            this.currentTextBox.TabIndex = 6;
            // 
            // RfidIterationTestDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 224);
            this.Controls.Add(this.currentTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.iterationTextBox);
            this.Controls.Add(this.label1);
            this.Name = "RfidIterationTestDialog";
            this.Text = "RfidIterationTestDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
