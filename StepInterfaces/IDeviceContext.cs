using System.Threading.Tasks;

namespace StepInterfaces
{
    /// <summary>
    /// Represents a device context that can be opened and closed to begin/finish executing steps provided by the context.
    /// </summary>
    public interface IDeviceContext
    {
        /// <summary>
        /// Opens communication with the device.
        /// </summary>
        /// <returns>A task for resolution of the open communication.</returns>
        Task Open();

        /// <summary>
        /// Closes communication with the device.
        /// </summary>
        /// <returns>A task for resolution of the gracefully closing communication.</returns>
        Task Close();
    }
}
