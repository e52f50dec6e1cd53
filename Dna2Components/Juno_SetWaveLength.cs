using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components
{
    /// <summary>
    /// Sends the configured wavelength to the device held by the shared holder; nothing in
    /// simulation.
    /// </summary>
    public class Juno_SetWaveLength : IStep
    {
        public const string StepDescription = "Juno - Set Wavelength";

        bool _simulation;
        int _wavelength;
        private readonly JunoPowerMeterHolder _deviceHolder;

        public Juno_SetWaveLength(JunoPowerMeterHolder deviceHolder, bool simulation, int wavelength)
        {
            _simulation = simulation;
            _deviceHolder = deviceHolder;
            _wavelength = wavelength;
        }

        public async Task Execute()
        {
            InitializeNodes();
            // A simulated context opened no meter to set.
            if (_deviceHolder.Simulate) return;
            _deviceHolder.JunoPowerMeter.SetWaveLength(Convert.ToInt32(_wavelength));
        }

        /// <summary>
        /// Returns the configured wavelength, not a reading, widened to double for the step output.
        /// </summary>
        public double GetWaveLength()
        {
            return _wavelength;
        }

        private void InitializeNodes()
        {
        }
    }
}
