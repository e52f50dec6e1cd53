/*
 * Defines a step that formats a TC protocol file whose copy is stored inside the saved step,
 * together with the MEF-exported factory and the prototype that build it. The prototype holds a
 * file path that is edited in a property grid. Serialize stores that file as a resource named
 * "ProtocolFile" next to the XML. The factory's Deserialize reduces the path to a bare file name,
 * copies the resource out into a fresh temporary folder and points the path there. Instantiate
 * creates the step with that path and exposes GetProtocol as a string output, which gets its value
 * only when Execute runs TC_Utils.FormatProtocol.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.ComponentModel.Composition;

namespace Dna2Components.TC
{
    public class FormatEmbeddedProtocolStep : IStep
    {
        public const string StepDescription = "TC - Format TC Protocol Embedded in Step";
        private readonly string _protocolFile;
        /// <summary>
        /// Stays null until Execute has run, so GetProtocol returns null before then.
        /// </summary>
        private string _protocol;

        public FormatEmbeddedProtocolStep(string protocolFile)
        {
            _protocolFile = protocolFile;
        }

        /// <summary>
        /// The method has no await, so it runs synchronously. Any exception from FormatProtocol is
        /// placed in the returned task instead of being thrown at the call.
        /// </summary>
        async public System.Threading.Tasks.Task Execute()
        {
            _protocol = TC_Utils.FormatProtocol(_protocolFile);
        }

        public string GetProtocol()
        {
            return _protocol;
        }
    }

    [Export(typeof(IStepFactory))]
    public class FormatEmbeddedProtocolStepFactory : IStepFactory
    {
        /// <summary>
        /// Serialize (CopyFileIn) and Deserialize (CopyFileOut) must use the same resource key, or
        /// the file stored with the step cannot be found again.
        /// </summary>
        private const string ResourceProtocolFile = "ProtocolFile";

        public string Description => "TC - Format TC Protocol Embedded in Step";

        internal FormatEmbeddedProtocolStepFactory() { }

        public IStepPrototype CreateNew()
        {
            return new FormatEmbeddedProtocolStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(FormatEmbeddedProtocolStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as FormatEmbeddedProtocolStepPrototype;

            // Only the file name is kept from the saved path. Its folder is replaced below.
            prototype.ConvertAbsolutePathsToRelative();

            // filename and path
            if (!string.IsNullOrEmpty(prototype.ProtocolFilePath))
            {
                // Example: "C:\proto\a.xml" becomes "a.xml", then "<temp>\<own folder>\a.xml".
                var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                // GetRandomFileName gives a new folder for each Deserialize, so two loaded steps
                // that use the same file name do not overwrite each other's copy.
                Directory.CreateDirectory(tempFolder);
                prototype.ProtocolFilePath = Path.Combine(tempFolder, prototype.ProtocolFilePath);
                // The copy is written into a temp folder of its own for this step.
                fileServices.CopyFileOut(prototype.ProtocolFilePath, ResourceProtocolFile);
            }

            return prototype;
        }

        public class FormatEmbeddedProtocolStepPrototype : IStepPrototype
        {
            [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
            [System.ComponentModel.DisplayName("Protocol File Name")]
            public string ProtocolFilePath { get; set; }

            public override string ToString()
            {
                return "TC - Format TC Protocol Embedded in Step";
            }

            /// <summary>
            /// The Dna2 argument is not used. This constructor only chains to the parameterless
            /// one.
            /// </summary>
            public FormatEmbeddedProtocolStepPrototype(Dna2 dna2)
                : this()
            { }

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to create the prototype
            /// during Deserialize.
            /// </summary>
            public FormatEmbeddedProtocolStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // instantiate the output object
                var step = new FormatEmbeddedProtocolStep(ProtocolFilePath);

                // declare outputs - one at a time
                visitor.DeclareStringOutput(step.GetProtocol, "TC Protocol");

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // filename and path
                if (File.Exists(ProtocolFilePath))
                    fileServices.CopyFileIn(ProtocolFilePath, ResourceProtocolFile);

                var serializer = new XmlSerializer(typeof(FormatEmbeddedProtocolStepFactory.FormatEmbeddedProtocolStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            internal void ConvertAbsolutePathsToRelative()
            {
                // Path.GetFileName keeps null as null and an empty string as empty, which the
                // check in Deserialize then skips.
                ProtocolFilePath = Path.GetFileName(ProtocolFilePath);
            }
        }
    }
}
