/*
 * Path, file name and error code configuration settings for the simulator.
 */
namespace ZENLERA.InstrumentControl.Simulator
{
    public interface ISimConfiguration
    {
        string Path { get; }
        string FileName { get; }
        string ErrorCodeConfig { get; }
        
    }
}
