/*
 * Gives a plate-tour step whose estimated run time is the configured DGProcessingTime read as
 * milliseconds. Accept calls back the visitor's Visit overload for this type.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class DgPlateTourModule : IPlateTourModule
    {
        private readonly InstrumentControlConfig _config;

        public DgPlateTourModule(InstrumentControlConfig config)
        {
            _config = config;
        }

        public void Accept(IPlateTourVisitor visitor)
        {
            visitor.Visit(this);
        }

        public TimeSpan EstimatedRunTime =>
            TimeSpan.FromMilliseconds(_config.DGProcessingTime);
    }
}
