using System.Dynamic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;

namespace Dna2Components
{
    /// <summary>
    /// Closes the sensor through the shared holder; nothing in simulation.
    /// </summary>
    public class Juno_DisconnectSensorStep : IStep
    {
        public const string StepDescription = "Juno - Disconnect the sensor step";

        bool _simulation;
        private readonly JunoPowerMeterHolder _deviceHolder;

        public Juno_DisconnectSensorStep(JunoPowerMeterHolder deviceHolder, bool simulation)
        {
            _simulation = simulation;
            _deviceHolder = deviceHolder;
        }

        public async Task Execute()
        {
            InitializeNodes();
            // A simulated context opened no meter to disconnect.
            if (_deviceHolder.Simulate) return;
            _deviceHolder.JunoPowerMeter.Disconnect();
        }

        private void InitializeNodes()
        {
        }
    }
}
