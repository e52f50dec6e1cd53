/*
 * Issues a single DR initialize command through a DR master node container created on each run.
 * API errors are reported through Utils.CheckForApiError under this step's description.
 */
using Dna2DLib;
using NLog;
using StepInterfaces.Exceptions;
using System.Threading.Tasks;
namespace Dna2Components.DR
{
    public class InitializeDrStep : StepInterfaces.IStep
    {
        #region Constants
        public const string StepDescription = "DR - InitializeDR";
        #endregion

        #region Fields
        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRMaster;
        #endregion

        #region Constructors
        public InitializeDrStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sends the initialize command only; it does not wait for any completion event. In
        /// simulation nothing is sent.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.InitializeDr(), StepDescription, "initializing the DR");
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // Rebuilt on every Execute call, so nothing is cached between runs.
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
        }
        #endregion
    }
}
