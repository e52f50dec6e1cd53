/*
 * Defines a step that formats a TC protocol read from a path on disk, together with its
 * MEF-exported factory and the prototype that stores and restores it. Unlike the embedded variant,
 * the prototype writes only the path as XML, and Deserialize returns it unchanged. The step
 * therefore reads whatever file is at that path when it runs. Instantiate builds the step from the
 * path and exposes GetProtocol as the "TC Protocol" string output, which holds a value only after
 * Execute has called TC_Utils.FormatProtocol.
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
    public class FormatProtocolFromFileStep : IStep
    {
        public const string StepDescription = "TC - Format TC Protocol From a File Step";
        private readonly string _protocolFile;
        /// <summary>
        /// Null until Execute runs, so an output read before then yields null.
        /// </summary>
        private string _protocol;

        public FormatProtocolFromFileStep(string protocolFile)
        {
            _protocolFile = protocolFile;
        }

        /// <summary>
        /// It runs synchronously because there is no await. A FormatProtocol exception surfaces
        /// through the returned task.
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
    public class FormatProtocolFromFileStepFactory : IStepFactory
    {
        private const string ResourceProtocolFile = "ProtocolFile";

        public string Description => "TC - Format TC Protocol From a File Step";

        internal FormatProtocolFromFileStepFactory() { }

        public IStepPrototype CreateNew()
        {
            return new FormatProtocolFromFileStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(FormatProtocolFromFileStepPrototype));
            // No path adjustment is made: the absolute path saved with the step is used as is.
            var prototype = serializer.Deserialize(dataStream) as FormatProtocolFromFileStepPrototype;
            return prototype;
        }

        public class FormatProtocolFromFileStepPrototype : IStepPrototype
        {
            [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
            [System.ComponentModel.DisplayName("Protocol File Name")]
            public string ProtocolFilePath { get; set; }

            public override string ToString()
            {
                return "TC - Format TC Protocol From a File Step";
            }

            /// <summary>
            /// The Dna2 argument is ignored. It only chains to the parameterless constructor that
            /// XmlSerializer needs.
            /// </summary>
            public FormatProtocolFromFileStepPrototype(Dna2 dna2)
                : this()
            { }

            public FormatProtocolFromFileStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // instantiate the output object
                var step = new FormatProtocolFromFileStep(ProtocolFilePath);

                // declare outputs - one at a time
                visitor.DeclareStringOutput(step.GetProtocol, "TC Protocol");

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Only the public ProtocolFilePath property is written, so the saved step holds
                // the path and not the file's contents.
                var serializer = new XmlSerializer(typeof(FormatProtocolFromFileStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
