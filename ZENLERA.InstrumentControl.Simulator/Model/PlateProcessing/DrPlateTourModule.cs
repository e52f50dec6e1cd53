/*
 * Estimates a plate-tour step's time from the config's chunk settings multiplied by the number of
 * wells in the run's Dr data. Accept double-dispatches to the visitor.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class DrPlateTourModule : IPlateTourModule
    {
        private readonly InstrumentControlConfig _config;
        private readonly PlateInfo _plateRunInfo;
        private const int MaxWellSize = 91745400; //bytes

        public DrPlateTourModule(InstrumentControlConfig config, PlateInfo plateRunInfo)
        {
            _config = config;
            _plateRunInfo = plateRunInfo;
        }

        public void Accept(IPlateTourVisitor visitor)
        {
            visitor.Visit(this);
        }

        public TimeSpan EstimatedRunTime
        {
            get
            {
                // With integer settings, a chunk size of 0 means 4096, giving 91745400/4096 =
                // 22398 chunks. NumberOfChunksBeforeWait 100 gives 223 loops, and PerChunkWaitTime
                // 10 gives 2230 ms.
                var chunkSize = _config.ChunkSize == 0 ? 4096 : _config.ChunkSize;
                var chunkCount = MaxWellSize/chunkSize;
                var waitLoop = _config.NumberOfChunksBeforeWait == 0 ? chunkCount : chunkCount/_config.NumberOfChunksBeforeWait;
                var chunkWaitTime = _config.PerChunkWaitTime * waitLoop;
                // msPerWell holds seconds. A zero chunk wait becomes 7000 ms, so WaitTimePerWell
                // 500 makes 7.5 s per well, and 96 wells take 720 s.
                var msPerWell = TimeSpan.FromMilliseconds((chunkWaitTime == 0 ? 7000 : chunkWaitTime) + _config.WaitTimePerWell).TotalSeconds;

                return TimeSpan.FromSeconds(msPerWell * _plateRunInfo.Dr.Wells.Count);
            }
        }
    }
}
