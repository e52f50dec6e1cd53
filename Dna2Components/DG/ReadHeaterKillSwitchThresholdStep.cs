/*
 * Reads the heater kill-switch threshold from the DG local controller and stores it for later
 * steps to read. Execute resolves the controller node and then performs the blocking read on a
 * thread-pool task. The value is taken from the "Volts" parameter of the response. In simulation
 * mode nothing is read, and the threshold stays 0.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class ReadHeaterKillSwitchThresholdStep : IStep
    {
        public const string StepDescription = "DG - Read header kill switch threshold";

        private readonly Dna2 _dna2;
        private readonly bool _simulation;
        /// <summary>
        /// Holds 0 until a successful read outside simulation. A failed read throws before this
        /// field changes.
        /// </summary>
        double _threshold;
        NodeContainer DGLocalController;

        public ReadHeaterKillSwitchThresholdStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// The prototype registers this method as an output, so callers read the value only after
        /// Execute has run.
        /// </summary>
        public double Threshold()
        {
            return _threshold;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // The device call blocks, so it runs on the thread pool while Execute is awaited.
                await Task.Run(() => ReadKillSwitchThreshold());
            }
        }

        void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            // The container is created even when the service is missing, and this check then stops
            // the step before any read is attempted.
            if (DGLocalController.DGLocalController == null)
            {
                throw new StepFailedException(StepDescription, " DG Local Controller service is not available");
            }
        }

        private void ReadKillSwitchThreshold()
        {
            Response response = Utils.CheckForApiError(DGLocalController.DGLocalController.ReadKillSwitchThreshold(), StepDescription, "reading the DG kill switch theshold");
            _threshold = response.ParameterByNameAsDecimal("Volts");
        }
    }
}
