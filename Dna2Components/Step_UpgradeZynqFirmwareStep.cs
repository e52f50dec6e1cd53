/*
 * Flashes the zynq board over Ethernet with each image in a firmware directory whose path names
 * one of three nodes, and exports a factory whose prototype saves the settings as XML. Outside
 * simulation, Execute initializes a Loader, has GetFwPaths collect the image paths, then runs
 * Update on a pool thread once the modal progress dialog is shown. Update flashes the images in
 * turn, resets the board and closes the dialog itself only on success. After the dialog returns
 * the loader is released, and the step throws on an exception, a loader failure or cancellation;
 * otherwise GetOutputSuccess reports true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using FirmwareUpgrade;
using FirmwareUpgrade.CpuDefinitions;
using FirmwareUpgrade.FirmwareLoader;
using StepInterfaces;
using System.Xml.Serialization;
using StepInterfaces.Exceptions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Dna2Components
{
    public class UpgradeZynqFirmwareStep : IStep
    {
        public const string StepDescription = "Upgrade the firmware on the zynq board";

        private readonly string _firmwareFilePath;
        private readonly string _ipAddress;
        private readonly int _portNumber;
        private readonly bool _simulation;
        private Loader _fwLoader;
        /// <summary>
        /// False until Execute returns without throwing, or at once in simulation; read through
        /// GetOutputSuccess.
        /// </summary>
        private bool _success;

        private List<string> _fwPaths;

        private CancellationTokenSource _cancellationToken;

        public UpgradeZynqFirmwareStep(string firmwareFilePath, string ipAddress,
            int portNumber, bool simulation)
        {
            _firmwareFilePath = firmwareFilePath;
            _ipAddress = ipAddress;
            _portNumber = portNumber;
            _simulation = simulation;

        }

        public bool GetOutputSuccess()
        {
            return _success;
        }

        public async Task Execute()
        {
            if (_simulation)
            {
                _success = true;
                return;
            }

            // Cleared first so that a rerun ending in an exception reports false rather than an
            // earlier result.
            _success = false;

            // Open connection to specified IP address and port on Dna  

			Connection conn = new Connection();

			conn.IP = _ipAddress;
			conn.Port = _portNumber.ToString("");
			conn.ConnectionType = InstrumentConnections.Ethernet;

			_fwLoader = new Loader(new STM32F415(), conn, _portNumber, 0x48474645, Directory.GetCurrentDirectory(), false);

			await _fwLoader.Initialize();

            FirmwareUpdateProgressDialog countDownDialog = new FirmwareUpdateProgressDialog("zynq board");

			// Runs before the dialog exists, so a missing image fails the step before anything is
			// flashed; Update iterates the list it fills.
			GetFwPaths();
			_cancellationToken = new CancellationTokenSource();
			// Written by Update on the pool thread and read after ShowDialog to tell a user close
			// during flashing apart from a finished run.
			bool flashed = false;

			async Task Update()
			{
				// Starts at 1 and rises by 33 per image: with three images it reads 34, 67 and
				// then 100.
				int i = 1;
				countDownDialog.SetPercentage(i);
				

                foreach (string path in _fwPaths)
				{
					countDownDialog.SetStatus(Path.GetFileName(path));
                    // Each image is flashed to the end before the percentage and status update. The
                    // Loader clears its failure flag for every image, so the first failure ends the
                    // loop.
                    await _fwLoader.FirmwareUpgradeZynq(path, _cancellationToken.Token);
                    if (_fwLoader.HasFailed)
                        break;
                    i = i + 33;
					countDownDialog.SetPercentage(i);
					countDownDialog.SetStatus(_fwLoader.StatusMessage);
				}
				// Set even when the loop broke on a failure, so a user closing the failed dialog
				// is not also treated as a cancellation.
				flashed = true;

                // The board is reset after a failure as well as after success.
                _fwLoader.ResetZynq();

                if (_fwLoader.HasFailed)
                {
                    countDownDialog.SetStatus(_fwLoader.StatusMessage);
                }
                else
                {
                    countDownDialog.SetStatus("Update completed successfully.");
                }
                // The final status stays on screen for 5 s. On failure the dialog is left open, so
                // ShowDialog returns only once the user closes it. It is closed on its own thread;
                // an exception of the upgrade closes it too, and fails the step after it.
                System.Threading.Thread.Sleep(5000);
                if (!_fwLoader.HasFailed)
                {
                    countDownDialog.BeginInvoke((Action)countDownDialog.Close);
                }
            }

            Exception failure = null;
			// Starting from Shown means the window handle exists for BeginInvoke. Only a faulted
			// Update closes the dialog here; a successful one closes it itself.
			countDownDialog.Shown += (sender, e) => Task.Run(Update).ContinueWith(update =>
            {
                // GetBaseException unwraps the AggregateException so the step's failure message
                // carries the inner exception's text.
                failure = update.Exception?.GetBaseException();
                if (failure != null)
                    countDownDialog.BeginInvoke((Action)countDownDialog.Close);
            });


			countDownDialog.ShowDialog();
            // Closed by the user while the images were still being flashed: the upgrade stops at
            // its next transfer.
            if (!flashed)
                _cancellationToken.Cancel();

            // Released before the checks below, so every outcome after the dialog disconnects.
            _fwLoader.Disconnect();
            _fwLoader.ClientDispose();

            // An exception is reported first; cancellation is tested last, after both kinds of
            // failure.
            if (failure != null)
            {
                throw new StepFailedException(StepDescription, "Upgrading of the zynq board failed: " + failure.Message);
            }
            if (_fwLoader.HasFailed)
            {
                throw new StepFailedException(StepDescription, "Upgrading of the zynq board failed");
            }

            if (_cancellationToken.Token.IsCancellationRequested)
            {
                throw new StepFailedException(StepDescription, "Upgrading of zynq board was cancelled");
            }

            _success = true;
        }

        /// <summary>
        /// Directory.GetFiles returns paths that begin with the given directory, and Contains tests
        /// the whole path, directory part included. Names are tried in the order InstrumentMaster,
        /// Detector, DRMaster, so a path containing two of them counts for the first only, and
        /// several matching files for one node are all kept. The checks after the loop throw for
        /// the first missing node in the same order, so an empty directory fails on
        /// InstrumentMaster.
        /// </summary>
        void GetFwPaths()
        {
            _fwPaths = new List<string>();

            var fnames = Directory.GetFiles(_firmwareFilePath);
            bool IMFound = false; bool DMFound = false; bool DRFound = false;
            
            foreach (string fname in fnames)
            {
                if (fname.Contains(NodeIds.InstrumentMaster.ToString()))
                {
                    _fwPaths.Add(fname);
                    IMFound = true;
                }
                else if (fname.Contains(NodeIds.Detector.ToString()))
                {
                    _fwPaths.Add(fname);
                    DMFound = true;
                }
                else if (fname.Contains(NodeIds.DRMaster.ToString()))
                {
                    _fwPaths.Add(fname);
                    DRFound = true;
                }
            }
            if (!IMFound)
            {
                
                throw new StepFailedException(StepDescription, "InstrumentMaster firmware image file not found in directory " + _firmwareFilePath);
            }
            if (!DMFound)
            {
                throw new StepFailedException(StepDescription, "Detector firmware image file not found in directory " + _firmwareFilePath);
            }        
            if (!DRFound)
            {
                throw new StepFailedException(StepDescription, "DRMaster firmware image file not founnd in directory " + _firmwareFilePath);
            }
        }
    }

    [Export(typeof(IStepFactory))]
    public class UpgradeZynqFirmwareStepFactory : IStepFactory
    {
        /// <summary>
        /// Same pattern as the node step's prototype: public read/write properties for
        /// XmlSerializer, labelled by DisplayName.
        /// </summary>
        public class UpgradeZynqFirmwareStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Step is to be run as a simulation
            /// </summary>
            [StepInterfaces.Attributes.SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [System.ComponentModel.DisplayName("Path to the firmware image file")]
            public string FirmwareFilePath { get; set; }

            [System.ComponentModel.DisplayName("Instrument IP Address")]
            public string IpAddress { get; set; }

            [System.ComponentModel.DisplayName("Instrument Port Number")]
            public int PortNumber { get; set; }

            public override string ToString()
            {
                return UpgradeZynqFirmwareStep.StepDescription;
            }

            /// <summary>
            /// Public parameterless constructor for XmlSerializer; the default directory is
            /// relative to the current directory.
            /// </summary>
            public UpgradeZynqFirmwareStepPrototype()
            {
                FirmwareFilePath = Path.Combine("..", "..", "zynq");
                IpAddress = "10.3.98.22";
                PortNumber = 8888;
            }

            /// <summary>
            /// Copies the current settings into a new step; later edits to the prototype do not
            /// change it.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var retVal = new UpgradeZynqFirmwareStep(FirmwareFilePath, IpAddress, PortNumber, Simulation);
                return retVal;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(UpgradeZynqFirmwareStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
        public string Description
        {
            get
            {
                return UpgradeZynqFirmwareStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new UpgradeZynqFirmwareStepPrototype();
        }

        /// <summary>
        /// Elements missing from the XML keep the constructor's defaults.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xs = new XmlSerializer(typeof(UpgradeZynqFirmwareStepPrototype));
            UpgradeZynqFirmwareStepPrototype retVal = xs.Deserialize(dataStream) as UpgradeZynqFirmwareStepPrototype;
            return retVal;
        }
    }
}
