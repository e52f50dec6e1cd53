/*
 * A step that reads the DR Z axis wiper value and converts the raw 8-bit count to volts with
 * Utils.CountsToVolts, exposed through WiperValue. Execute runs synchronously and returns an
 * already-completed task. In simulation it reads nothing, so WiperValue stays 0.
 */
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DR
{
    public class GetDrWiperValueStep : IStep
    {
        public const string StepDescription = "DR - Get wiper value";

        private NodeContainer DRMaster;
        private NodeContainer DRZAxis;

        private Dna2 _dna2;
        private double _volts;
        private bool _simulation;

        public GetDrWiperValueStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                var response = Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription, "reading the DR wiper value");
                // Only the 8-bit field of the Value parameter is used for the conversion.
                var value = response.ParameterByNameAsValue("Value").uint8;
                _volts = Utils.CountsToVolts(value);
            }
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }

        public double WiperValue() { return _volts; }
    }
}
