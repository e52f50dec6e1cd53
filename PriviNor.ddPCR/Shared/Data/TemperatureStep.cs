namespace PriviNor.ddPCR.Shared.Data
{
    /// <summary>Go to a temperature (°C) and hold it for HoldTime seconds.</summary>
    public class TemperatureStep : IStep
    {
        public int StepNumber { get; set; }

        public double Temperature { get; set; }

        public int HoldTime { get; set; }

        /// <summary>Ramp rate to the temperature, °C per second.</summary>
        public double RampRate { get; set; } = ProtocolConstants.c_RunTimeGradientRampRate;
    }
}
