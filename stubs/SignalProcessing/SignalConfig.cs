// Stand-in for the maker's signal-processing library PriviNor.ddPCR.ZENLERA.SignalProcessing
// (not available): its configuration, read from ZENLERA.SignalProcessing.json.
namespace PriviNor.ddPCR.ZENLERA.SignalProcessing
{
    public class SignalConfig
    {
        /// <summary>TCP port on which the instrument's (Zynq) raw droplet data arrives.</summary>
        public int? ZynqPort { get; set; }

        /// <summary>Edge time in ms handed to ListenForRawData.</summary>
        public double? EdgeTime { get; set; }
    }
}
