/*
 * Reads the fine vacuum from the DG fluidics controller node and keeps it as a double, which
 * GetOutputFineVacuum returns once Execute has completed.
 */
using System.Threading.Tasks;
using DotNet.Utils;
using NLog;
using StepInterfaces;
using Dna2CSharp;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class GetFineVacuumStep : IStep
    {
        public const string StepDescription = "DG - Get fine vacuum";

        private Dna2 _dna2; 
        private double _fineVacuum;
        private bool _simulation;
        private NodeContainer DGFluidicsController;

        public GetFineVacuumStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public double GetOutputFineVacuum()
        {
            return _fineVacuum;
        }

        /// <summary>
        /// In simulation the hardware is never touched and the output is fixed at 0. Otherwise the
        /// node container is built first, because GetFineVacuum dereferences it. The blocking
        /// device call then runs on the thread pool, and any exception it throws surfaces through
        /// the awaited task.
        /// </summary>
        public async Task Execute()
        {
            //Simulation flag
            if (_simulation)
            {
                _fineVacuum = 0;
                return;
            }

            //Initialize 
            InitializeNodes();

            //Execute get method on a background task
            await Task.Run(() => GetFineVacuum());
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        void GetFineVacuum()
        {
            var result = Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetFineVacuum(), StepDescription, "getting the fine vacuum");
            _fineVacuum = DG_Utils.RawToVacuum(result.ParameterByNameAsDecimal("value"));
        }
    }
}
