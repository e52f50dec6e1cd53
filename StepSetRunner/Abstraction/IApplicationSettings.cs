/*
 * Supplies the root folder paths that are scanned for step sets.
 */
using System.Windows;

namespace StepSetRunner.Abstraction
{
    public interface IApplicationSettings
    {
        string[] StepSetRootDirectories { get; }
    }
}
