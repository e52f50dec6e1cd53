/*
 * Visitor that turns a plate tour into per-stage time estimates for one slot, which are read back
 * through TotalPlateRunTime.
 */
using System;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping
{
    public class PlateElapsedTimeCalculatorTourVisitor : IPlateTourVisitor, IPlateProcessingTime
    {
        private readonly Slots _slot;

        public PlateElapsedTimeCalculatorTourVisitor(Slots slot)
        {
            _slot = slot;
        }

        public TimeSpan DgSpan { get; private set; } = TimeSpan.Zero;

        public TimeSpan HandlerSpan { get; private set; } = TimeSpan.Zero;

        public TimeSpan RfidSpan { get; private set; } = TimeSpan.Zero;

        public TimeSpan TcSpan { get; private set; } = TimeSpan.Zero;

        public TimeSpan DrSpan { get; private set; } = TimeSpan.Zero;

        /// <summary>
        /// RFID and handler modules appear in every tour group, so their times accumulate. With
        /// four groups and an RFID time of 2000 ms, RfidSpan becomes 8 s.
        /// </summary>
        public void Visit(RfidPlateTourModule module)
        {
            RfidSpan += module.EstimatedRunTime;
        }

        public void Visit(DrPlateTourModule module)
        {
            // DG, TC and DR each appear at most once per tour, so their times are assigned rather
            // than added.
            DrSpan = module.EstimatedRunTime;
        }

        public void Visit(TcPlateTourModule module)
        {
            TcSpan = module.EstimatedRunTime;
        }

        public void Visit(HandlerPlateTourModule module)
        {
            HandlerSpan += module.EstimatedRunTime;
        }

        public void Visit(DgPlateTourModule module)
        {
            DgSpan = module.EstimatedRunTime;
        }

        /// <summary>
        /// Inactive, inbox and outbox steps add no time.
        /// </summary>
        public void Visit(InactivePlateTourModule module)
        {
        }

        public void Visit(InboxPlateTourModule module)
        {
        }

        public void Visit(OutboxPlateTourModule module)
        {
        }

        public PlateProcessingTime TotalPlateRunTime
        {
            // Each read builds a new PlateProcessingTime from the current sums.
            get { return new PlateProcessingTime(_slot, DgSpan, HandlerSpan, RfidSpan, TcSpan, DrSpan); }
        }
    }
}
