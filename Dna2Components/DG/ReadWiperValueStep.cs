/*
 * Reads the DG wiper value from the local controller and keeps it as an integer for later steps.
 * Execute resolves the controller node and then runs the blocking read on a thread-pool task. Two
 * checks must pass: the API call itself must succeed, and the response's own CommandStatus field
 * must be SUCCESS. Only then is the "Value" parameter stored. In simulation mode the value stays
 * 0.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;
using Dna2CSharp;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class ReadWiperValueStep : IStep
    {
        public const string StepDescription = "DG - Read wiper value";

        private readonly Dna2 _dna2;
        private readonly bool _simulation;
        /// <summary>
        /// Keeps 0 if the step runs in simulation or if either check fails before the assignment.
        /// </summary>
        int _wiperValue;
        NodeContainer DGLocalController;

        public ReadWiperValueStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Exposed as a method so the prototype can register it as a deferred output.
        /// </summary>
        public int WiperValue()
        {
            return _wiperValue;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // The device read blocks, so it runs off the calling thread and Execute awaits it.
                await Task.Run(() => ReadWiperValue());
            }
        }

        void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            if (DGLocalController.DGLocalController == null)
            {
                throw new StepFailedException(StepDescription, " DG Local Controller service is not available");
            }
        }

        private void ReadWiperValue()
        {
            Response response = Utils.CheckForApiError(DGLocalController.DGLocalController.ReadWiperValue(), StepDescription, "reading the DG wiper value");

            // The status is taken from the low byte of the "CommandStatus" parameter and compared
            // with the enum.
            CommandStatus_e status = (CommandStatus_e)response.ParameterByNameAsValue("CommandStatus").uint8;

            // A call that succeeds at the API level can still report a failed command here. In
            // that case the step ends before reading Value.
            if (status != CommandStatus_e.SUCCESS)
            {
                throw new StepFailedException(StepDescription, "Failed to ReadWiperValue!");
            }

            // Casting to int drops any fraction, so a reported 12.7 would be stored as 12.
            _wiperValue = (int)response.ParameterByNameAsDecimal("Value");
        }
    }
}
