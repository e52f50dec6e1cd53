/*
 * Runs an endless plate-move test over the positions the user checks and keeps a persisted
 * iteration count. Initialize maps each position to its checkbox and loads the count from a JSON
 * file; it must run before Start, because the lookup table and node references are set only there.
 * Start chains the checked positions into a closed ring of moves and runs doMovePlate on a
 * thread-pool task. After each pass the loop bumps the count, rewrites the file and updates the
 * read-only box through Invoke. Stop sets a flag that the loop polls, and then the dialog closes
 * itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components.TC;
using Dna2DLib;
using DotNet.Utils;
using StepInterfaces.Exceptions;

namespace Dna2Components.Handler
{
    public partial class LifetimeTestDialog : Form
    {
        private NodeContainer _handler;                     ///< Reference to the handler node
        private NodeContainer _tcLocalController;           ///< Reference to the TC local controller node
        private string _stepDescription;                    ///< description of the step for exception handling
        private bool _stopTest;                             ///< flag to stop tests
        /// <summary>
        /// -1 means no count has been read yet; Initialize turns any value still negative into 0.
        /// </summary>
        private int _iterationCount = -1;
        private readonly string _iterationKey = "iteration";
        private string _iterationFile;
        /// <summary>
        /// Keys match _testPositions, so each lookup in startButton_Click finds its checkbox.
        /// </summary>
        private Dictionary<CalibratedPositions_e, CheckBox> _selectedPositions;
        /// <summary>
        /// Each key is a move's start and its value the destination; the last checked position maps
        /// back to the first to close the ring.
        /// </summary>
        private Dictionary<CalibratedPositions_e, CalibratedPositions_e> _moveDict;
        /// <summary>
        /// Kept so a second Start click cannot launch a parallel run.
        /// </summary>
        private Task _testTask;

        /// <summary>
        /// This order sets the ring order; the first checked entry becomes the start position.
        /// </summary>
        private CalibratedPositions_e[] _testPositions =
        {
            CalibratedPositions_e.HandlerLocationEntryHotelSlot1,
            CalibratedPositions_e.HandlerLocationEntryHotelSlot2,
            CalibratedPositions_e.HandlerLocationEntryHotelSlot3,
            CalibratedPositions_e.HandlerLocationEntryHotelSlot4,
            CalibratedPositions_e.HandlerLocationEntryHotelSlot5,
            CalibratedPositions_e.HandlerLocationDG,
            CalibratedPositions_e.HandlerLocationRFID,
            CalibratedPositions_e.HandlerLocationTC,
            CalibratedPositions_e.HandlerLocationDR,
            CalibratedPositions_e.HandlerLocationExitHotelSlot1,
            CalibratedPositions_e.HandlerLocationExitHotelSlot2,
            CalibratedPositions_e.HandlerLocationExitHotelSlot3,
            CalibratedPositions_e.HandlerLocationExitHotelSlot4,
            CalibratedPositions_e.HandlerLocationExitHotelSlot5
        };

        public LifetimeTestDialog(string stepDescription, string serialNumber)
        {
            _stepDescription = stepDescription;
            _iterationFile = Path.Combine(Utils.MTS_REPORT_BASE_DIR, "Handler_Lifetime_Count.json");
            InitializeComponent();
        }

        /// <summary>
        /// Initialize member variables
        /// </summary>
        /// <param name="handler">Reference to the handler node</param>
        /// <param name="tcLocalController">Reference to the TC local controller node</param>
        public void Initialize(NodeContainer handler, NodeContainer tcLocalController)
        {
            _handler = handler;
            _tcLocalController = tcLocalController;
            _stopTest = false;
            _selectedPositions = new Dictionary<CalibratedPositions_e, CheckBox>()
            {
                {CalibratedPositions_e.HandlerLocationEntryHotelSlot1, entry1CheckBox},
                {CalibratedPositions_e.HandlerLocationEntryHotelSlot2, entry2CheckBox},
                {CalibratedPositions_e.HandlerLocationEntryHotelSlot3, entry3CheckBox},
                {CalibratedPositions_e.HandlerLocationEntryHotelSlot4, entry4CheckBox},
                {CalibratedPositions_e.HandlerLocationEntryHotelSlot5, entry5CheckBox},
                {CalibratedPositions_e.HandlerLocationDG, dgCheckBox},
                {CalibratedPositions_e.HandlerLocationRFID, rfidCheckBox},
                {CalibratedPositions_e.HandlerLocationTC, tcCheckBox},
                {CalibratedPositions_e.HandlerLocationDR, drCheckBox},
                {CalibratedPositions_e.HandlerLocationExitHotelSlot1, exit1CheckBox},
                {CalibratedPositions_e.HandlerLocationExitHotelSlot2, exit2CheckBox},
                {CalibratedPositions_e.HandlerLocationExitHotelSlot3, exit3CheckBox},
                {CalibratedPositions_e.HandlerLocationExitHotelSlot4, exit4CheckBox},
                {CalibratedPositions_e.HandlerLocationExitHotelSlot5, exit5CheckBox},
            };

            // Any parse error, a missing key or a failed cast is swallowed, which leaves the count
            // at -1.
            if (File.Exists(_iterationFile))
            {
                var json = File.ReadAllText(_iterationFile);
                if (json != "")
                {
                    try
                    {
                        var jsonDict = Formatting.JsonToDictionary(json);
                        if (jsonDict.Count == 1 || jsonDict.ContainsKey(_iterationKey))
                        {
                            _iterationCount = (int)jsonDict[_iterationKey];
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Example: no file or an empty file leaves -1, so an empty file is created and the box
            // shows 0. Dispose releases the handle so the later WriteAllLines can open the file.
            if (_iterationCount < 0)
            {
                File.Create(_iterationFile).Dispose();
                _iterationCount = 0;
            }
            
            iterationBox.Text = _iterationCount.ToString();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the worker checks it after the move in progress finishes.
            _stopTest = true;
            MessageBox.Show("Test will end at the completion of the current move", "Stop Test", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void doMovePlate()
        {
            // Homes once per run, before the first move.
            Handler_Utils.HomeHandler(_handler, _stepDescription);
            while (_stopTest == false)
            {
                foreach (var currentPosition in _moveDict.Keys)
                {
                    Handler_Utils.MovePlateStep(_handler, _stepDescription, currentPosition, _moveDict[currentPosition]);
                    // Breaking here skips the TC lid cycle for the move that just ended.
                    if (_stopTest == true) //exit to stop test
                        break;
                    // The lid option's Enabled state follows tcCheckBox through
                    // tcCheckBox_CheckedChanged. When both are set, every arrival at the TC closes
                    // the lid and then reopens it.
                    if (_moveDict[currentPosition] == CalibratedPositions_e.HandlerLocationTC && closeTCLidCheckBox.Enabled && closeTCLidCheckBox.Checked)
                    {
                        TcLidMotionStatus err = TC_Utils.WaitForTCLid(_tcLocalController, _stepDescription, false, 60000U, 150.0f);
                        if (err != TcLidMotionStatus.Success)
                        {
                            // A lid failure throws out of the loop; the task in startButton_Click
                            // catches it and shows the message.
                            throw new StepFailedException(_stepDescription, $"{err} error occurred while closing the TC lid");
                        }
                        err = TC_Utils.WaitForTCLid(_tcLocalController, _stepDescription, true, 60000U, 150.0f);
                        if (err != TcLidMotionStatus.Success)
                        {
                            throw new StepFailedException(_stepDescription, $"{err} error occurred while opening the TC lid");
                        }
                    }
                }
                // Runs even when Stop broke out of the pass.
                _iterationCount++;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add(_iterationKey, _iterationCount);
                // Overwrites the file with a single iteration entry, the shape Initialize reads
                // back.
                File.WriteAllLines(_iterationFile, new[] { Formatting.DictionaryToJson(dict) });
                // The loop runs off the UI thread, so the text box must be updated through Invoke.
                Invoke((Action)(() => iterationBox.Text = _iterationCount.ToString()));
            }
            // Reached only through Stop; after an exception the dialog stays open.
            Invoke(new Action(Close));
        }

        private void LifetimeTestDialog_Load(object sender, EventArgs e)
        {

        }


        private void startButton_Click(object sender, EventArgs e)
        {
            // Ignores the click while a previous run is still active.
            if (_testTask != null && !_testTask.IsCompleted)
                return;
            _moveDict = new Dictionary<CalibratedPositions_e, CalibratedPositions_e>();
            // The enum's default value marks that no start position has been taken yet.
            CalibratedPositions_e first = default(CalibratedPositions_e);
            CalibratedPositions_e current = default(CalibratedPositions_e);
            int moveCount = 0;

            foreach (CalibratedPositions_e position in _testPositions)
            {
                if (_selectedPositions[position].Checked)
                {
                    moveCount++;
                    if (first == default(CalibratedPositions_e))
                    {
                        // Only the start position is checked for RFID; RFID may appear later in
                        // the ring.
                        if (position == CalibratedPositions_e.HandlerLocationRFID)
                        {
                            MessageBox.Show("RFID cannot be the initial position", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        first = position;
                        current = position;
                    }
                    else
                    {
                        // Example: with Entry 1, DG and TC checked, this adds Entry1→DG and DG→TC.
                        _moveDict.Add(current, position);
                        current = position;
                    }
                }
            }
            // Zero or one checked position gives no move to make, so an error is shown instead.
            if (moveCount > 1)
            {
                // Closes the ring; in the example above this adds TC→Entry1.
                _moveDict.Add(current, first);
                // The loop runs on a thread-pool thread so the dialog stays responsive and Stop
                // can set _stopTest. Exceptions thrown there are shown to the user.
                _testTask = Task.Run(() =>
                {
                    try
                    {
                        doMovePlate();
                    }
                    catch (Exception ex)
                    {
                        // The message box is shown on the UI thread, with the dialog as its owner.
                        Invoke((Action)(() => MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand)));
                    }
                });
            }
            else
            {
                MessageBox.Show("2 or more positions must be selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void tcCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Lid cycling only applies when the TC is part of the ring, so the option is enabled
            // only then.
            if (tcCheckBox.Checked)
            {
                closeTCLidCheckBox.Enabled = true;
            }
            else
            {
                closeTCLidCheckBox.Enabled = false;
            }

        }
    }
}
