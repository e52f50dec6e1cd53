using ZENLERA.InstrumentControl.Simulator;

namespace ZENLERA.InstrumentControl.Simulator
{
    /// <summary>
    /// Fixed simulator settings names; every getter returns a constant, so the folder and file
    /// names cannot change at run time.
    /// </summary>
    public class HardCodedSimConfiguration : ISimConfiguration
    {
        /// <summary>
        /// DIR to be created in Local App Data folder
        /// </summary>
        public string Path
        {
            get
            {
                return "ZENLERASimulator";
            }
        }

        /// <summary>
        /// FileName of Instrument Control Config
        /// </summary>
        public string FileName
        {
            get
            {
                return "ZENLERASimulatedInstrumentControlConfig.json";
            }
        }

        /// <summary>
        /// FileName of ErrorCode Config
        /// </summary>
        public string ErrorCodeConfig
        {
            get
            {
                // Only the file name is given here; where it is looked up is left to the caller.
                return "DNA2InstrumentErrorCodes.json";
            }
        }
    }
}
