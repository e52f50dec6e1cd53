namespace PriviNor.ddPCR.Shared.Data
{
    /// <summary>Hold a gradient across the block, from LowTemperature to HighTemperature (°C), for HoldTime seconds.</summary>
    public class GradientStep : IStep
    {
        public int StepNumber { get; set; }

        public double LowTemperature { get; set; }

        public double HighTemperature { get; set; }

        public int HoldTime { get; set; }
    }
}
