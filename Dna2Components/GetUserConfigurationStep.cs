using System;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;


namespace Dna2Components
{
    /// <summary>
    /// Reads a node's identity once per Execute and keeps copies of its fields so the declared
    /// outputs can read them later.
    /// </summary>
    public class GetUserConfigurationStep : IStep
    {
        public const string StepDescription = "Get User Configuration";

        private Dna2 _dna2;
        private readonly NodeIds _nodeId;

        private uint _configurationVersion;
        private uint _canID;
        private string _fwVersion;
        private string _bootLoaderVersion;
        private string _DIR_Number;
        private string _materialNumber;
        private string _serialNumber;
        private string _moduleSerialNumber;

        private bool _simulation;

        public GetUserConfigurationStep(Dna2 dna2, NodeIds nodeId, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _simulation = simulation;
        }

        public uint GetOutputConfigurationVersion()
        {
            return _configurationVersion;
        }

        public uint GetOutputCanID()
        {
            return _canID;
        }

        public string GetOutputFwVersion()
        {
            return _fwVersion;
        }

        public string GetOutputBootLoaderVersion()
        {
            return _bootLoaderVersion;
        }

        /// <summary>
        /// Returns the material number, so the Hardware Version and Material Number outputs always
        /// report the same value.
        /// </summary>
        public string GetOutputHardwareVersion()
        {
            return _materialNumber;
        }

        public string GetOutputDIRNumber()
        {
            return _DIR_Number;
        }

        public string GetOutputMaterialNumber()
        {
            return _materialNumber;
        }

        public string GetOutputSerialNumber()
        {
            return _serialNumber;
        }

        public string GetOutputModuleSerialNumber()
        {
            return _moduleSerialNumber;
        }



        /// <summary>
        /// The awaited identity must arrive before any field is set; until Execute finishes, every
        /// getter returns its default: 0 for the numbers and null for the strings. In simulation the
        /// numbers stay 0 and the strings are empty.
        /// </summary>
        public async Task Execute()
        {

            if (_simulation)
            {
                // No node is read; the texts are left empty, as the engine fails a step whose
                // output is null.
                _fwVersion = _bootLoaderVersion = _DIR_Number = string.Empty;
                _materialNumber = _serialNumber = _moduleSerialNumber = string.Empty;
                return;
            }

            var ident = await Dna2DLib.Utils.GetIdentForNode(_dna2.Client, _nodeId);

            _configurationVersion = ident.ConfigurationVersion;
            _canID = ident.CanID;
            _fwVersion = ident.FwVersion;
            _bootLoaderVersion = ident.BootLoaderVersion;
            _DIR_Number = ident.DIR_Number;
            _materialNumber = ident.MaterialNumber;
            _serialNumber = ident.SerialNumber;
            _moduleSerialNumber = ident.ModuleSerialNumber;

        }
       
    }
}
