/*
 * Estimates the handler step of a plate tour as loading plus unloading time, both read as
 * milliseconds, so 2000 and 1500 give 3.5 s. Accept double-dispatches to the visitor.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class HandlerPlateTourModule : IPlateTourModule
    {
        private readonly InstrumentControlConfig _config;

        public HandlerPlateTourModule(InstrumentControlConfig config)
        {
            _config = config;
        }

        public void Accept(IPlateTourVisitor visitor)
        {
            visitor.Visit(this);
        }

        public TimeSpan EstimatedRunTime => 
            TimeSpan.FromMilliseconds(_config.PlateLoadingTime) +
                TimeSpan.FromMilliseconds(_config.PlateUnloadingTime);
    }
}
