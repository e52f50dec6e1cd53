/*
 * Reads one configuration value from a node's service and keeps it as a double for later steps.
 * The configuration id's enum name is split at its first underscore: the first part gives the
 * service type and the second part gives the response parameter name. The low byte of the id's
 * numeric value is the id sent in the request.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components
{
    public class ConfigValueGetStep : IStep
    {
        public const string StepDescription = "Config - Get configuration value";

        private Dna2 _dna2;
        private readonly NodeIds _node;
        private readonly AllConfigurationIds _configurationId;
        private double _value;
        private bool _simulation;

        private readonly char[] configDelimeter = { '_' };

        public ConfigValueGetStep(Dna2 dna2, NodeIds node, AllConfigurationIds configurationId, bool simulation)
        {
            _dna2 = dna2;
            _node = node;
            _configurationId = configurationId;
            _simulation = simulation;
        }

        public double GetOutputValue()
        {
            return _value;
        }

        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult(0);
            }
            // A split count of 2 keeps any further underscores in the parameter name. A name with
            // no underscore makes the read at index 1 throw.
            var first = _configurationId.ToString().Split(configDelimeter, 2)[0];
            var second = _configurationId.ToString().Split(configDelimeter, 2)[1];
            // Masking keeps the low 8 bits, so a value of 0x0123 sends 0x23.
            var parseByte = (byte)((int)_configurationId & 0x00FF);

            Dna2DLib.ServiceTypes service = (Dna2DLib.ServiceTypes)Enum.Parse(typeof(Dna2DLib.ServiceTypes), first);
            dynamic component = Dna2DLib.Utils.GetServiceForNodeFromType(_dna2.Client, _node, service);
            
            if (component == null)
            {
                throw new StepFailedException(StepDescription, service.ToString() + " service is unavailable");
            }

            Response response = component.ConfigGet(parseByte);
            _value = response.ParameterByNameAsDecimal(second);
            return Task.FromResult(0);
        }
    }
}
