/*
 * Reads whether the DG catch is engaged. Outside simulation, Execute builds a NodeContainer for
 * the DG local controller node and, on a thread-pool task, calls IsCatchEngaged and checks the
 * reply with CheckForApiError. It then stores the result in _actualState, which ActualState
 * returns afterwards. In simulation nothing is read, so ActualState stays false.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class ReadCatchSensorStateStep : IStep
    {
        public const string StepDescription = "DG - Read catch sensor state";
        private Dna2 _dna2;
        private readonly bool _expectedState;
        private bool _actualState;
        private bool _simulation;
        private NodeContainer DGLocalController;

        public ReadCatchSensorStateStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// The prototype passes this method to the visitor as the step's bool output, so it should
        /// be read only after Execute has finished.
        /// </summary>
        public bool ActualState()
        {
            return _actualState;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                await Task.Run(() => { ReadCatchSensorState(); });
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void ReadCatchSensorState()
        {
            Response isEngagedResponse = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.IsCatchEngaged(),
                StepDescription, "reding the DG catch sensor");
            // The "value" parameter is compared with zero: exactly 0 gives false, and any other
            // value, such as 1, gives true.
            if (isEngagedResponse.ParameterByNameAsDecimal("value") == 0.0f)
            {
                _actualState = false;
            }
            else
            {
                _actualState = true;
            }
        }
    }
};
