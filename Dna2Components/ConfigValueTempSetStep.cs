/*
 * Writes one configuration value to a node through Dna2DLib.Utils.SetConfigGeneric, or does
 * nothing when simulating. Its settings come from the prototype in
 * SetConfigValueTempSetStepFactory.
 */
using Dna2DLib;
using DotNet.Utils;
using StepInterfaces;
using System.Threading.Tasks;

namespace Dna2Components
{
    public class ConfigValueTempSetStep : IStep
    {
        public const string StepDescription = "Config - Set temporary configuration value";
        Dna2 _dna2;
        double _value;
        readonly NodeIds _nodeId;
        readonly AllConfigurationIds _configurationId;
        bool _simulation;

        public ConfigValueTempSetStep(
            Dna2 dna2,
            double value,
            NodeIds node,
            AllConfigurationIds configurationId,
            bool simulation)
        {
            _dna2 = dna2;
            _value = value;
            _nodeId = node;
            _configurationId = configurationId;
            _simulation = simulation;
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task in both branches. The result of
        /// SetConfigGeneric is stored but never inspected.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }
            var r = Dna2DLib.Utils.SetConfigGeneric(_dna2.Client, _nodeId, _configurationId, _value, false);
            return Task.FromResult<object>(null);
        }
    }
}
