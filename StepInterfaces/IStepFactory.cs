using System.IO;

namespace StepInterfaces
{
    /// <summary>
    /// Factory that creates new step instances or deserializes previously serialized step instances to allow for the setup of a step
    /// prior to initiating communication with their respective hardware in the form of a step prototype
    /// </summary>
    public interface IStepFactory
    {
        /// <summary>
        /// Externally serializable description of the device step
        /// </summary>
        string Description { get; }


        /// <summary>
        /// Creates a new step instance prototype
        /// </summary>
        /// <returns>
        /// The created step prototype
        /// </returns>
        IStepPrototype CreateNew();

        /// <summary>
        /// Deserializes a step prototype from a specified file, reconstructing all of the state and information needed to
        /// configure a step
        /// </summary>
        /// <param name="dataStream">
        /// The stream to deserialize step from. The stream type should support seeking.
        /// </param>
        /// <param name="fileServices">
        /// File deserialization service to allow for interfacing with arbitrary files
        /// </param>
        /// <returns>
        /// The deserialized step prototype
        /// </returns>
        IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices);
    }
}
