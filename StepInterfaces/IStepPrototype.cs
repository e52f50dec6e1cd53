using System.IO;

namespace StepInterfaces
{
    /// <summary>
    /// Represents a configurable step instance whose state may be manipulated locally without requiring communication
    /// with a hardware instance.
    /// </summary>
    public interface IStepPrototype
    {
        /// <summary>
        /// Instantiate the device step, allowing for step execution and linking of variables provided via a visitor pattern
        /// </summary>
        /// <param name="visitor">
        /// The instantiation visitor
        /// </param>
        /// <returns>
        /// An instantiated device step
        /// </returns>
        IStep Instantiate(IInstantiationVisitor visitor);


        /// <summary>
        /// Serializes the step instance to a print file, containing all of the state and information needed to configure a step
        /// </summary>
        /// <param name="dataStream">
        /// The stream to serialize device step to. The stream type should support seeking.
        /// </param>
        /// <param name="fileServices">
        /// File serialization service to allow for interfacing with arbitrary files
        /// </param>
        void Serialize(Stream dataStream, ISerializeFileService fileServices);
    }
}
