/*
 * Asks one node's service to save its current configuration through the Dna2 client; in simulation
 * mode it does nothing and returns a completed task.
 */
using System.Threading.Tasks;
using DotNet.Utils;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components
{
	public class MakeConfigChangesPermanentStep : IStep
	{
		public const string StepDescription = "Config - Make config changes permanent";

		private Dna2 _dna2;
		private readonly NodeIds _nodeId;
        private readonly ServiceTypes _service;
        private bool _simulation;

        public MakeConfigChangesPermanentStep(Dna2 dna2,NodeIds node,ServiceTypes service,bool simulation) {
            _dna2 = dna2;
            _nodeId = node;
            _service = service;
            _simulation = simulation;
        }

		public Task Execute()
		{
			if (_simulation)
			{
				return Task.FromResult<object>(null);
			}
			// The stored service value is cast to the Dna2DLib enum and resolved to a dynamic
			// object, so SaveConfig is bound only at run time.
			dynamic service = Utils.GetServiceForNodeFromType(_dna2.Client,_nodeId , (Dna2DLib.ServiceTypes)_service);
            Response response = Utils.CheckForApiError(service.SaveConfig(), StepDescription, "Saving config changes");
            return Task.FromResult<object>(null);
        }

	}
}
