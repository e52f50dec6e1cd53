using System.Collections.Generic;
using System.IO;

namespace StepInterfaces
{
    /// <summary>
    /// Represents a configurable device context whose state may be manipulated locally without requiring communication with a hardware instance.
    /// </summary>
    public interface IDeviceContextPrototype
    {
        /// <summary>
        /// The static list of device steps provided by the device context.
        /// </summary>
        IEnumerable<IStepFactory> StepFactories { get; }

        /// <summary>
        /// Instantiate the device context, allowing for manipulation of the device.
        /// </summary>
        /// <returns>
        /// An instantiated device context.
        /// </returns>
        IDeviceContext Instantiate();


        /// <summary>
        /// Serializes the device context to a printed file containing all of the state and information needed to use the device context
        /// </summary>
        /// <param name="dataStream">
        /// The stream to serialize device context to. The stream type should support seeking.
        /// </param>
        /// <param name="fileServices">
        /// File serialization service to allow for interfacing with arbitrary files
        /// </param>
        void Serialize(Stream dataStream, ISerializeFileService fileServices);
    }
}
