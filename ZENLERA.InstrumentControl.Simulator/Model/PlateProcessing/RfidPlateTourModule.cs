using System;
using ZENLERA.InstrumentControl.Simulator.Data;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    #region Using

    #endregion

    /// <summary>
    /// This represents the tour module need for RFID scans
    /// </summary>
    public class RfidPlateTourModule : IPlateTourModule
{
        #region Class Members

        private readonly InstrumentControlConfig _configuration;

        #endregion

        #region Constructor

        public RfidPlateTourModule(InstrumentControlConfig configuration)
        {
            _configuration = configuration;
        }

        #endregion

        #region IPlateTourModule Members

        /// <summary>
        /// Double dispatch, so the visitor can tell an RFID step apart from the other modules.
        /// </summary>
        public void Accept(IPlateTourVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// How much does it take to complete the tour sub item.
        /// </summary>
        public TimeSpan EstimatedRunTime
        {
            get
            {
                // The config value is in milliseconds. For example, 2500 gives 2.5 seconds for
                // each scan.
                return TimeSpan.FromMilliseconds(_configuration.RFIDProcessingTime);
            }
        }

        #endregion
    }
}
