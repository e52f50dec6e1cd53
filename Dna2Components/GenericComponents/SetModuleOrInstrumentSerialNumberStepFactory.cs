/*
 * Runs an external command-line tool that writes a serial number to a module or instrument,
 * wrapped as a test step with an editable prototype saved as XML and an exported factory. The
 * factory's CreateNew or Deserialize yields a prototype. Instantiate declares a string input for
 * the serial number and a double output, then builds the step, which reads the input only when
 * Execute runs. Execute launches the tool, waits for it and stores its exit code, and fails the
 * step on any launch error or non-zero code.
 */
using System.Diagnostics;
using System.IO;
using StepInterfaces;
using System;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using StepInterfaces.Exceptions;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace GenericComponents
{
    public class SetModuleOrInstrumentSerialNumberStep : IStep
    {
        #region Constructors

        public const string StepDescription = "Set the module/instrument serial number";
        private readonly NodeIds _nodeId;
        private readonly IInputSource<string> _serialNumber;
        /// <summary>
        /// Exit code of the last tool run, reported through GetReturnValue; it stays 0 until
        /// Execute has run the tool once.
        /// </summary>
        private int _result = 0;
        
        public SetModuleOrInstrumentSerialNumberStep(NodeIds nodeId, IInputSource<string> serialNumber)
        {
            _nodeId = nodeId;
            _serialNumber = serialNumber;
        }

        #endregion

        #region Implementation of IStep

        public Task Execute()
        {           
            try
            {
                var p = new ProcessStartInfo();
                // This is a relative path two directories up, so which executable starts depends
                // on the directory it is resolved against, not on where this assembly lives.
                p.FileName = Path.Combine("..", "..", "tools", "OTPAndBootloaderTool", "OTPWriter.exe");
                // The serial number is fetched here, at run time, and passed as one quoted
                // argument ahead of the fixed flags.
                p.Arguments = "-m " + QuoteArgument(_serialNumber.Get()) + " --force";
                p.UseShellExecute = false;
                using (Process exeProcess = Process.Start(p))
                {
                    // Blocks until the tool exits, so the task returned below is already complete.
                    exeProcess.WaitForExit();
                    _result = exeProcess.ExitCode;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the try block, including reading the input or starting the
                // process, surfaces as a step failure carrying the original message.
                throw new StepFailedException(StepDescription, "Unable to run program .  Exception: " + ex.Message);
            }            

            // A non-zero exit code is already stored in _result before this throw, so
            // GetReturnValue still reports it.
            if (_result != 0)
            {
                throw new StepFailedException(StepDescription, "Unable to update module serial number");
            }

            return Task.FromResult(0);
        }

        public double GetReturnValue()
        {
            return _result;
        }

        #endregion

        /// <summary>
        /// Wraps a value so the usual Windows command-line parsing reads it back as one argument.
        /// Backslashes before a quote are doubled and the quote is escaped, and trailing
        /// backslashes are doubled so they cannot escape the closing quote. Example: a"b becomes
        /// "a\"b", and C:\x\ becomes "C:\x\\". Null yields "", an empty argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
                return "\"\"";

            var escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }
    }


    /// <summary>
    /// Export lets composition discover this factory as an IStepFactory.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class SetModuleOrInstrumentSerialNumberStepFactory : IStepFactory
    {
        #region Implementation of IStepFactory

        public string Description
        {
            get { return "Set the module/instrument serial number"; }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        public IStepPrototype CreateNew()
        {
            return new SetModuleOrInstrumentSerialNumberStepPrototype();
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(SetModuleOrInstrumentSerialNumberStepPrototype));

            return xmlSerializer.Deserialize(dataStream) as SetModuleOrInstrumentSerialNumberStepPrototype;
        }

        #endregion

        public class SetModuleOrInstrumentSerialNumberStepPrototype : IStepPrototype
        {
            public SetModuleOrInstrumentSerialNumberStepPrototype()
            {
                // Default node for a new prototype; XmlSerializer also calls this parameterless
                // constructor before applying saved values.
                NodeId = NodeIds.Brodcast;
            }

            #region Implementation of IStepPrototype

            [DisplayName("NodeId")]
            public NodeIds NodeId { get; set; }

            public override string ToString()
            {
                return "Set the module/instrument serial number";
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var serialNumber = visitor.DeclareStringInput("Serial Number");

                var step = new SetModuleOrInstrumentSerialNumberStep(NodeId, serialNumber);

                // The output is bound to the method rather than a value, so the host reads the
                // exit code whenever it asks, after Execute has stored it.
                visitor.DeclareDoubleOutput(step.GetReturnValue, "Return Value", true);

                return step;
            }
            

            [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(SetModuleOrInstrumentSerialNumberStepPrototype));

                // XmlSerializer writes the public read/write properties, so NodeId is what gets
                // saved here and restored by the factory's Deserialize.
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
