using System.Threading.Tasks;

namespace StepInterfaces
{
    /// <summary>
    /// Represents an executable step on a device
    /// </summary>
    public interface IStep
    {
        /// <summary>
        /// Execute the step asynchronously
        /// </summary>
        Task Execute();
    }
}
