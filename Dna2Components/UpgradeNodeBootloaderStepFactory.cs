using System.Xml.Serialization;

namespace Dna2Components
{
    #region Instantiation

    using StepInterfaces;
    using StepInterfaces.Attributes;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.IO;

    /// <summary>
    /// The UpgradeNodeBootloaderStep step factory.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class UpgradeNodeBootloaderStepFactory : IStepFactory
    {
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        { 
            get
            {
                // The factory and the step share one description string, so the listing and the
                // step's failure messages match.
                return UpgradeNodeBootloaderStep.StepDescription;
            }
        }

        /// <summary>
        /// Creates a new step prototype.
        /// </summary>
        /// <returns>The newly created step prototype.</returns>
        public IStepPrototype CreateNew()
        {
            return new UpgradeNodeBootloaderStepPrototype();
        }

        /// <summary>
        /// Deserializes the step prototype.
        /// </summary>
        /// <param name="dataStream">The stream folder to be deserialized from.</param>
        /// <param name="fileServices">The file services.</param>
        /// <returns>The deserialized step prototype.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(UpgradeNodeBootloaderStepPrototype));
            // A stream that holds a different root type makes Deserialize throw; the as-cast
            // yields null only if the result is of another type.
            var prototype = serializer.Deserialize(dataStream) as UpgradeNodeBootloaderStepPrototype;

            return prototype;
        }

        /// <summary>
        /// The UpgradeNodeBootloaderStep step prototype.
        /// </summary>
        public class UpgradeNodeBootloaderStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Step is to be run as a simulation: it then connects to no hardware.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// node to upgrade
            /// </summary>
            [DisplayName("The node to be upgraded")]
            public NodeIds NodeId { get; set; }

            /// <summary>
            /// path to the bootloader image file
            /// </summary>
            [DisplayName("Path to the bootloader firmware image file")]
            public string FirmwareFilePath { get; set; }

            /// <summary>
            /// the currently released bootloader version
            /// </summary>
            [DisplayName("Currently released bootloader verions")]
            public double BootloaderVersion { get; set; }

            /// <summary>
            /// the instrument's ip address
            /// </summary>
            [DisplayName("Instrument IP Address")]
            public string IpAddress { get; set; }

            /// <summary>
            /// the instrument's port number
            /// </summary>
            [DisplayName("Instrument Port Number")]
            public int PortNumber { get; set; }

            /// <summary>
            /// use the Komodo connection
            /// </summary>
            [DisplayName("Use Komodo")]
            public bool useKomodo { get; set; }

            /// <summary>
            /// Returns the friendly name for the step as a string.
            /// </summary>
            /// <returns>The friendly name.</returns>
            public override string ToString()
            {
                return UpgradeNodeBootloaderStep.StepDescription;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            public UpgradeNodeBootloaderStepPrototype()
            {
                BootloaderVersion = 1.0;
                // NodeId must hold some member of the enum; MasterPlaceholder is a placeholder default that
                // the user is expected to change.
                NodeId = NodeIds.MasterPlaceholder;   // Need to put something here for the default case
                // This default is a relative path, so it resolves against the current directory at
                // run time; only its folder part is used to read the version.
                FirmwareFilePath = Path.Combine("..", "..", "Firmware_BOOTLOADER_UPDATE");
                IpAddress = "10.3.98.22";
                // The port is used both as the TCP port text and as a separate numeric argument to
                // the loader.
                PortNumber = 8888;
                // With Komodo selected the IP address and port are not set on the connection,
                // though the port still goes to the loader.
                useKomodo = false;
            }

            /// <summary>
            /// Creates a new UpgradeNodeBootloaderStep instance.
            /// </summary>
            /// <param name="visitor">A step instantiation visitor.</param>
            /// <returns>A new UpgradeNodeBootloaderStep instance.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call builds an independent step from the current property values; later
                // edits to the prototype do not affect steps already created.
                var step = new UpgradeNodeBootloaderStep(NodeId, FirmwareFilePath, BootloaderVersion, IpAddress, PortNumber, Simulation, useKomodo);
                return step;
            }

            /// <summary>
            /// Serializes the step prototype.
            /// </summary>
            /// <param name="dataStream">The stream folder to be serialized to.</param>
            /// <param name="fileServices">The file services.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(UpgradeNodeBootloaderStepPrototype));
                // XmlSerializer writes only public read/write properties, so every setting that
                // must survive a save needs a public setter.
                serializer.Serialize(dataStream, this);
            }

        }

        #endregion
    }
}
