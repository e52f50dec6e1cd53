/*
 * Declares eight read-only uint properties for an implementing class to supply; the interface
 * itself holds no logic or state.
 */
namespace FirmwareUpgrade.CpuDefinitions
{
  public interface ICpuDefinition
  {
    uint BaseAddress { get; }
    uint EndAddress { get; }
    uint FactoryConfigAddress { get; }
    uint ConfigSize { get; }
    uint UserConfigArea { get; }
    uint WorkingArea { get; }
    uint DownloadArea { get; }
    uint MaxImageSize { get; }
  }
}
