namespace Dna2Components
{
    /// <summary>
    /// Outcome of a test that a step runs over time (heater test, charted delay, lifetime tests).
    /// </summary>
    public enum TestStatus
    {
        NotRun,
        InProgress,
        Passed,
        Failed,
        Cancelled
    }
}
