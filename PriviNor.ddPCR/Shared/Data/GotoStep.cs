namespace PriviNor.ddPCR.Shared.Data
{
    /// <summary>Run the steps from GotoTargetStepNumber (zero-based) up to this one again, GotoCycleNumber times.</summary>
    public class GotoStep : IStep
    {
        public int StepNumber { get; set; }

        public int GotoTargetStepNumber { get; set; }

        public int GotoCycleNumber { get; set; }
    }
}
