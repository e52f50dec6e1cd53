/*
 * Tour step for the thermal cycler. Its estimated time comes from the plate's thermal protocol
 * when real processing is enabled, and otherwise from a fixed configured duration.
 */
using System;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Shared.Data;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    #region Using

    #endregion

    /// <summary>
    /// This module represents the Thermal cycler step in the PLC plate tour logic.
    /// </summary>
    public class TcPlateTourModule : IPlateTourModule
    {
        #region Class Members

        private readonly InstrumentControlConfig _config;
        private readonly PlateInfo _plateRunInfo;
        #endregion

        #region Constructor

        public TcPlateTourModule(InstrumentControlConfig config, PlateInfo plateRunInfo)
        {
            _config = config;
            _plateRunInfo = plateRunInfo;
        }

        #endregion

        #region IPlateTourModule Members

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
                // Three cases fall back to TCProcessingTime in milliseconds: real processing is
                // off, the Tc settings or protocol are missing, or the protocol fails to
                // unserialize.
                if (!_config.TcRealProcessing)
                {
                    return TimeSpan.FromMilliseconds(_config.TCProcessingTime);
                }

                // The null-conditional covers both a missing Tc object and a missing protocol.
                if (_plateRunInfo.Tc?.ThermalProtocol == null)
                {
                    return TimeSpan.FromMilliseconds(_config.TCProcessingTime);
                }

                var thermalProtocol = new ThermalProtocol();
                // Unserialize fills thermalProtocol through the ref argument and reports failure
                // through its return code.
                var returnCode = ThermalProtocol.UnserializeRunDefinition(_plateRunInfo.Tc.ThermalProtocol, ref thermalProtocol);
                if (returnCode != ReturnCodes.SUCCESS)
                {
                    return TimeSpan.FromMilliseconds(_config.TCProcessingTime);
                }

                // The protocol estimate is in seconds while the fallback is in milliseconds. For
                // example, TCProcessingTime 5000 and EstimatedTimeToComplete 5 both give five
                // seconds.
                return TimeSpan.FromSeconds(thermalProtocol.EstimatedTimeToComplete);
            }
        }

        #endregion
    }
}
