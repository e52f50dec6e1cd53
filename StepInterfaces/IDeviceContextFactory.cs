using System.IO;

namespace StepInterfaces
{
    /// <summary>
    /// Factory that creates new device contexts or deserializes previously serialized device contexts to allow for the manipulation
    /// of a device while it is communicating with their respective hardware instances.
    /// </summary>
    public interface IDeviceContextFactory
    {
        /// <summary>
        /// Serialized description of the device context
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Creates a new device context prototype object
        /// </summary>
        /// <returns>
        /// The created device context prototype
        /// </returns>
        IDeviceContextPrototype CreateNew();

        /// <summary>
        /// Deserializes a device context prototype from a specified file, reconstructing all of the state and information needed to
        /// use the device context
        /// </summary>
        /// <param name="dataStream">
        /// The stream to deserialize device context from. The stream type should support seeking.
        /// </param>
        /// <param name="fileServices">
        /// File deserialization service to allow for interfacing with arbitrary files
        /// </param>
        /// <returns>
        /// The deserialized device context prototype
        /// </returns>
        IDeviceContextPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices);
    }
}
