/*
 * Estimates a plate's processing times by building its tour from the shared configuration, then
 * passing a time-summing visitor over each module in tour order.
 */
using PriviNor.Shared;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping
{
    public class ElapsedTimeCalculator : IElpasedTimeCalculator
    {
        private readonly IPlateTourBuilder _plateTourBuilder;
        private readonly InstrumentControlConfig _config;

        public ElapsedTimeCalculator(IPlateTourBuilder plateTourBuilder, InstrumentControlConfig config)
        {
            _plateTourBuilder = plateTourBuilder;
            _config = config;
        }

        public PlateProcessingTime CalculateTotalPlateTime(PlateInfo plateRunInfo)
        {
            var tour = _plateTourBuilder.BuildTour(_config, plateRunInfo);

            //calculate the time
            var visitor = new PlateElapsedTimeCalculatorTourVisitor(plateRunInfo.SlotNum);
            // Every module dispatches to its own Visit overload, so the visitor adds up handler
            // and RFID times across their repeats.
            tour.ForEach(t => t.Accept(visitor));

            return visitor.TotalPlateRunTime;
        }
    }
}
