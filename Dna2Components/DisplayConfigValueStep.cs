/*
 * Reads one configuration value from a node and shows it in a message box. The enum name of the
 * configuration id encodes both the service and the parameter, and its numeric value is the id
 * sent to the node. The decoded value is kept for GetOutputValue, which the factory exposes as a
 * step output.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Dna2Components
{
    public class DisplayConfigValueStep : IStep
    {
        public const string StepDescription = "Config - Display configuration value";
        Dna2 _dna2;
        readonly NodeIds _node;
        readonly AllConfigurationIds _configurationId;
        double _value;
        bool _simulation;

        readonly char[] configDelimeter = new char[] { '_' };

        public DisplayConfigValueStep(Dna2 dna2, NodeIds node, AllConfigurationIds configurationId, bool simulation)
        {
            _dna2 = dna2;
            _node = node;
            _configurationId = configurationId;
            _simulation = simulation;
        }

        /// <summary>
        /// Returns 0 until Execute has read a value, and stays 0 in simulation.
        /// </summary>
        public double GetOutputValue()
        {
            return _value;
        }

        public Task Execute()
        {
            // Splits only at the first '_', so A_B_C gives service A and parameter B_C. This runs
            // before the simulation check, so a name without '_' throws even when simulating.
            string serviceName = _configurationId.ToString().Split(configDelimeter, 2)[0];
            string cfgName = _configurationId.ToString().Split(configDelimeter, 2)[1];
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }
            byte cfgId = (byte)_configurationId;
            // Enum.Parse throws ArgumentException when the prefix matches no ServiceTypes member.
            Dna2DLib.ServiceTypes serviceType = (Dna2DLib.ServiceTypes)Enum.Parse(typeof(Dna2DLib.ServiceTypes), serviceName);
            // The service is typed dynamic, so ConfigGet is bound at run time against whatever
            // object is returned.
            dynamic serviceClass = Utils.GetServiceForNodeFromType(_dna2.Client, _node, serviceType);

            if (serviceClass == null)
            {
                throw new StepFailedException(StepDescription,
                    serviceType.ToString() + " service is unavailable");
            }

            Response response = serviceClass.ConfigGet(cfgId);
            _value = response.ParameterByNameAsDecimal(cfgName);

            // MessageBox.Show blocks until the user clicks OK, so Execute does not return before
            // then.
            MessageBox.Show(cfgName + " = " + _value.ToString(), "Display Config Value", MessageBoxButtons.OK);
            
            return Task.FromResult<object>(null);
        }      
    }
}
