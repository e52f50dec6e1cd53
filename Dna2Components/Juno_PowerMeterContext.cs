/*
 * Opens and closes the power meter for a run and stores it in the holder shared with the steps.
 * Open must come before any step executes. In simulation it only sets the holder's Simulate flag;
 * otherwise it creates the meter and throws if the meter reports it is not connected. Close
 * disposes the meter and clears the holder, and logs an error instead when no meter is held.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces;
using NLog;

namespace Dna2Components
{
    public class Juno_PowerMeterContext : IDeviceContext
    {
        readonly bool _simulation;
        private readonly JunoPowerMeterHolder _deviceHolder;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public Juno_PowerMeterContext(bool simulation, JunoPowerMeterHolder deviceHolder)
        {
            _simulation = simulation;
            _deviceHolder = deviceHolder;
        }

        public async Task Open()
        {
            if (_simulation)
            {
                _deviceHolder.Simulate = true;
            }
            else
            {
                _deviceHolder.Simulate = false;
                _deviceHolder.JunoPowerMeter = new Dna2DLib.OphirPowerMeter();
                if(! _deviceHolder.JunoPowerMeter.IsConnected)
                    throw new SystemException("Connection to Juno failed");
            }
        }

        public Task Close()
        {
            // Keyed on the holder's flag rather than the local field, so Close follows whatever
            // Open recorded.
            if(! _deviceHolder.Simulate)
            {
                if(_deviceHolder.JunoPowerMeter != null)
                {
                    _deviceHolder.JunoPowerMeter.Dispose();
                    // Clearing the reference makes a second Close take the logging branch instead
                    // of disposing again.
                    _deviceHolder.JunoPowerMeter = null;
                }
                else
                {
                    Logger.Error("Close was called either twice or without Open having been called");
                }
            }
            return Task.FromResult(0);
        }
    }
}
