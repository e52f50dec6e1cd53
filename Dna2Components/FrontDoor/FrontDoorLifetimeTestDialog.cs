using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2DLib;
using DotNet.Utils;

namespace Dna2Components.FrontDoor
{
    /// <summary>
    /// Form for running the front door lifetime motion test
    /// </summary>
    public partial class FrontDoorLifetimeTestDialog : Form
    {
        private NodeContainer _frontDoor;
        private string _stepDescription;
        private bool _stopTest;
        private string _iterationFilePath;
        private string _iterationFile;
        /// <summary>
        /// -1 marks "not read from file"; Initialize turns any negative value into 0.
        /// </summary>
        private int _iterationCount = -1;

        private readonly string _iterationKey = "iteration";
        private Task _testTask;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrontDoorLifetimeTestDialog(string stepDescription, string serialNumber)
        {
            _stepDescription = stepDescription;
            // The count file sits directly in the report base directory and is shared by every
            // unit tested; the serial number is not used in the path.
            _iterationFilePath = Path.Combine(Dna2DLib.Utils.MTS_REPORT_BASE_DIR);

            _iterationFile = Path.Combine(_iterationFilePath, "FrontDoor_Lifetime_Count.json");

            InitializeComponent();
        }

        /// <summary>
        /// Initialize the dialog before it's shown
        /// </summary>
        /// <param name="frontDoor"></param>
        public void Initialize(NodeContainer frontDoor)
        {
            _frontDoor = frontDoor;
            _stopTest = false;

            // check to see if the count file exists
            if (File.Exists(_iterationFile))
            {
                string jsonString = File.ReadAllText(_iterationFile);
                if (jsonString != "")
                {
                    try
                    {
                        var dictionary = Formatting.JsonToDictionary(jsonString);

                        // A value is read only under the iteration key; if the file holds one
                        // entry under another key, the lookup throws and the count falls back to
                        // 0.
                        if (dictionary.Count == 1 || dictionary.ContainsKey(_iterationKey))
                        {
                            // Any parse or cast failure is ignored and counting restarts from 0.
                            _iterationCount = (int)dictionary[_iterationKey];
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
                
            }
            else
            {
                if (!File.Exists(_iterationFile))
                {
                    // An empty file is created so later writes have a place on disk; the
                    // empty-string check above handles reading it next time.
                    File.Create(_iterationFile).Dispose();
                }
            }

            if (_iterationCount < 0)
            {
                _iterationCount = 0;
            }

            iterationTextBox.Text = _iterationCount.ToString();
        }

        /// <summary>
        /// Cycles both front doors open and closed until the test is stopped
        /// </summary>
        private void moveDoors()
        {
            // stop is never set, so only the Stop button ends the loop, and only after the current
            // four-move cycle finishes.
            bool stop = false;
            FrontDoorServiceEvents evt;

            // home both doors before starting the iterations
            evt = FrontDoorUtils.HomeDoor(_frontDoor, FrontDoorType.Entry, _stepDescription, 60000);

            evt = FrontDoorUtils.HomeDoor(_frontDoor, FrontDoorType.Exit, _stepDescription, 60000);

            while (!_stopTest && !stop)
            {
                // do everything with no return checking
                evt = FrontDoorUtils.OpenDoor(_frontDoor, FrontDoorType.Entry, _stepDescription, 60000);

                evt = FrontDoorUtils.CloseDoor(_frontDoor, FrontDoorType.Entry, _stepDescription, 60000);

                evt = FrontDoorUtils.OpenDoor(_frontDoor, FrontDoorType.Exit, _stepDescription, 60000);

                evt = FrontDoorUtils.CloseDoor(_frontDoor, FrontDoorType.Exit, _stepDescription, 60000);

                // The count is written after each full cycle, so a crash loses at most the cycle
                // in progress.
                _iterationCount++;
                var contents = Formatting.DictionaryToJson( new Dictionary<String, Object>()
                {
                    { _iterationKey, _iterationCount },
                });

                // write out the new _iterationCount value before we end this function
                File.WriteAllLines(_iterationFile, new[] { contents });

                // update UI
                Invoke((Action)(() => iterationTextBox.Text = _iterationCount.ToString()));
            }

            // Close is run on the dialog's thread.
            Invoke(new Action(Close));
        }
        private void startBtn_Click(object sender, EventArgs e)
        {
            // Runs off the UI thread so Stop stays clickable while the doors move; a press of
            // Start while a loop runs is ignored, and an error in the loop is shown to the user.
            if (_testTask != null && !_testTask.IsCompleted)
                return;
            _testTask = Task.Run(() =>
            {
                try
                {
                    moveDoors();
                }
                catch (Exception ex)
                {
                    Invoke((Action)(() => MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand)));
                }
            });
        }

        private void stopBtn_Click(object sender, EventArgs e)
        {
            // Read by the worker loop between cycles; the doors finish the current cycle before
            // stopping.
            _stopTest = true;
        }
    }
}
