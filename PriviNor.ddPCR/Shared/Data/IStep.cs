namespace PriviNor.ddPCR.Shared.Data
{
    /// <summary>A step of a thermal protocol; StepNumber is its zero-based place in the list.</summary>
    public interface IStep
    {
        int StepNumber { get; }
    }
}
