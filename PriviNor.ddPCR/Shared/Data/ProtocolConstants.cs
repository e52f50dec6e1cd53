using System.Collections.Generic;

namespace PriviNor.ddPCR.Shared.Data
{
    /// <summary>Constants and default settings of thermal protocols.</summary>
    public static class ProtocolConstants
    {
        /// <summary>Block temperature (°C) a run starts from.</summary>
        public const double c_ThermalCyclerDefaultStartTemperature = 25.0;

        /// <summary>Ramp rate (°C per second) of a run when a step names none.</summary>
        public const double c_RunTimeGradientRampRate = 2.0;

        private static readonly Dictionary<ThermalProtocolSettingsValues, object> Defaults = new Dictionary<ThermalProtocolSettingsValues, object>();

        public static void InitDefaultProtocolSettings(Dictionary<ThermalProtocolSettingsValues, object> settings)
        {
            lock (Defaults)
            {
                Defaults.Clear();
                foreach (var setting in settings)
                    Defaults[setting.Key] = setting.Value;
            }
        }
    }
}
