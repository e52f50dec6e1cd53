using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.Instrument
{
    /// <summary>
    /// Factory that is used to produce instrument's ident report steps
    /// </summary>
    public class SerialNumberReportStepFactory : IStepFactory
    {
        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return "Instrument - Generate Module/Instrument Serial Number Report";
            }
        }

        private Dna2 _dna2;

        internal SerialNumberReportStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates the new.
        /// </summary>
        /// <returns>IStepPrototype.</returns>
        public IStepPrototype CreateNew()
        {
            return new SerialNumberReportStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes the specified data stream.
        /// </summary>
        /// <param name="dataStream">The data stream.</param>
        /// <param name="fileServices">The file services.</param>
        /// <returns>IStepPrototype.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SerialNumberReportStepPrototype));

            // If the stream holds another type, "as" gives null and the next line throws
            // NullReferenceException.
            SerialNumberReportStepFactory.SerialNumberReportStepPrototype prototype = serializer.Deserialize(dataStream) as SerialNumberReportStepFactory.SerialNumberReportStepPrototype;

            // The XML holds only the public settings, so the live driver must be attached here
            // before the prototype can instantiate a step.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        /// <summary>
        /// Internal class that is used to represent a instrument ident report step
        /// </summary>
        public class SerialNumberReportStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The Dna2 handle is not written to XML; the field is private, so XmlSerializer skips
            /// it anyway, and the factory must set it after deserialization.
            /// </summary>
            [NonSerialized()]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="SerialNumberReportStepPrototype"/> is simulation.
            /// </summary>
            /// <value><c>true</c> if simulation; otherwise, <c>false</c>.</value>
            [StepInterfaces.Attributes.SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets the UUT.
            /// </summary>
            /// <value>The UUT.</value>
            [DisplayName("Unit Under Test")]
            public Dna2DLib.UnitUnderTestType UUT
            {
                get;
                set;
            }

            /// <summary>
            /// Returns a string that represents this instance.
            /// </summary>
            /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
            public override string ToString()
            {
                return "Instrument - Generate Module/Instrument Serial Number Report";
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="SerialNumberReportStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">The DNA2.</param>
            public SerialNumberReportStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="SerialNumberReportStepPrototype"/> class.
            /// </summary>
            public SerialNumberReportStepPrototype()
            {
                // UUT starts at the enum's zero value so a new or deserialized prototype always
                // has a defined unit under test.
                this.UUT = 0;
            }

            /// <summary>
            /// Instantiates the specified visitor.
            /// </summary>
            /// <param name="visitor">The visitor.</param>
            /// <returns>IStep.</returns>
            public IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                // The operator name is declared as an input here, so every instantiated report
                // step asks the sequencer for it.
                SerialNumberReportStep newStep = new SerialNumberReportStep(_dna2, visitor.DeclareStringInput("Operator name"), this.UUT, this.Simulation);

                return newStep;
            }

            /// <summary>
            /// Serializes the specified data stream.
            /// </summary>
            /// <param name="dataStream">The data stream.</param>
            /// <param name="fileServices">The file services.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // XmlSerializer writes only public read/write properties, so only Simulation and
                // UUT are saved.
                XmlSerializer serializer = new XmlSerializer(typeof(SerialNumberReportStepPrototype));

                serializer.Serialize(dataStream, this);
            }
        }
    }

    /// <summary>
    /// A step that can gather information on a QX ONE instrument.
    /// </summary>
    public class ShowZenleRaInfoStep : IStep
    {
        /// <summary>
        /// The step description, used in error message
        /// </summary>
        public const string StepDescription = "Instrument - Show the QX ONE instrument information";
        /// <summary>
        /// Each module is read from a fixed node; changing these constants changes which board's
        /// serial number is reported under each name.
        /// </summary>
        private const NodeIds InstrumentSerialNumberNode = NodeIds.InstrumentMaster;
        private const NodeIds DgModuleSerialNumberNode = NodeIds.DGLocalController;
        private const NodeIds TcModuleSerialNumberNode = NodeIds.TCEjector;
        private const NodeIds DrModuleSerialNumberNode = NodeIds.InstrumentMaster;

        private readonly Dna2 _dna2;
        private readonly bool _simulation;
        private string _zenleRaSN;
        private string _dgSN;
        private string _tcSN;
        private string _drSN;

        /// <summary>
        /// Creates a new show instrument and module information step
        /// </summary>
        /// <param name="dna2">the dna library</param>
        /// <param name="simulation">if true, the step will just return without doing anything.</param>
        public ShowZenleRaInfoStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;

        }

        /// <summary>
        /// The task that will be started when the step is executed.
        /// </summary>
        public async Task Execute()
        {
            // In simulation the fields are never set, so all four serial-number outputs return
            // null.
            if (!_simulation)
            {
                //
                // Unfortunately, these calls do not throw explanatory exceptions... They simply throw 
                // exceptions that are not particularly informative.
                //
                try
                {
                    // The four reads run one after another, and any exception stops the rest, so
                    // later fields stay null and their outputs are empty.
                    this._zenleRaSN = await GetModuleSerialNumberFromNodeBoardIdent(InstrumentSerialNumberNode);

                    this._dgSN = await GetModuleSerialNumberFromNodeBoardIdent(DgModuleSerialNumberNode);

                    this._tcSN = await GetModuleSerialNumberFromNodeBoardIdent(TcModuleSerialNumberNode);

                    this._drSN = await GetDrModuleSerialNumber();
                }
                catch (Exception e)
                {
                    // The original exception is wrapped so the sequencer reports which step
                    // failed, keeping the inner message for context.
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, " exception " + e.Message + " occurred while attempting to retrieve instrument and module serial numbers");
                }

                string message;

                message = $"QX ONE serial number:  {this._zenleRaSN}" +
                     $"\nDG serial number:  {this._dgSN}" +
                     $"\nTC serial number:  {this._tcSN}" +
                     $"\nDR serial number:  {this._drSN}";

                // The dialog is modal and blocks this step until the operator closes it, so the
                // step does not finish before acknowledgement.
                MessageBox.Show(message, "QX ONE Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Gets the QX ONE instrument serial number.
        /// </summary>
        public string GetZenleRaSerialNumber()
        {
            // Valid only after Execute has completed; before that, and in simulation, this is
            // null.
            return _zenleRaSN;
        }

        /// <summary>
        /// Gets the DGModule serial number.
        /// </summary>
        public string GetDgSerialNumber()
        {
            return _dgSN;
        }

        /// <summary>
        /// Gets the TCModule serial number.
        /// </summary>
        public string GetTcSerialNumber()
        {
            return _tcSN;
        }

        /// <summary>
        /// Gets the DRModule serial number.
        /// </summary>
        public string GetDrSerialNumber()
        {
            return _drSN;
        }

        /// <summary>
        /// Returns "Unknown" plus the node id when the node is absent; otherwise returns the module
        /// serial number from the node's board ident, which may throw.
        /// </summary>
        private async Task<string> GetModuleSerialNumberFromNodeBoardIdent(NodeIds nodeId)
        {
            string serialNumber;

            serialNumber = "Unknown";
            var node = this._dna2.Client.GetNode(nodeId);

            // Checking the node first turns an absent module into readable text, rather than an
            // uninformative exception from the ident query.
            if (node is null)
            {
                serialNumber = $"{serialNumber}, Node {nodeId} Not Found!";
            }
            else
            {
                var ident = await Utils.GetIdentForNode(this._dna2.Client, nodeId);

                serialNumber = ident.ModuleSerialNumber;
            }

            return serialNumber;
        }

        private async Task<string> GetDrModuleSerialNumber()
        {
            string serialNumber;
            // The DR serial number is read through a bulk transfer on this node, not from the
            // board ident used for the other modules.
            var node = this._dna2.Client.GetNode(NodeIds.InstrumentMaster);

            // A missing node yields a descriptive string, not an exception, so the other serial
            // numbers can still be shown.
            if (node is null)
            {
                serialNumber = $"Unknown, Node {NodeIds.InstrumentMaster} Not Found!";
            }
            else
            {
                var buffer = new VectorByte();

                // TransferReverse is synchronous, so it runs on a pool thread; awaiting it keeps
                // the caller free while the DR buffer is read.
                await System.Threading.Tasks.Task.Run(() => node.TransferReverse(InstrumentMasterBulkTransferTypes.BulkTypeReadInstrumentInfo, buffer));

                // An empty buffer means the DR module returned no serial number, which is reported
                // as text instead of being treated as a failure.
                if (buffer.Count == 0)
                {
                    serialNumber = "Unknown, DR Module serial number not set.";
                }
                else
                {
                    // The bytes are copied into a plain array because Encoding.UTF8.GetString
                    // takes a byte array, not a VectorByte.
                    var data = new byte[buffer.Count];
                    buffer.CopyTo(0, data, 0, buffer.Count);

                    // Any decoding failure gives the same "not set" text as an empty buffer, so
                    // the operator always sees a readable value.
                    try
                    {
                        serialNumber = Encoding.UTF8.GetString(data);
                    }
                    catch (Exception)
                    {
                        serialNumber = "Unknown, DR Module serial number not set.";
                    }
                }
            }

            return serialNumber;
        }

    }

    /// <summary>
    /// Represents a step factory for the ShowZenleRaInfoStep.  This class is a member of the plug-in library.
    /// It produces of objects that implement the IPrototype interface and also in charge of serialization.
    /// </summary>
    public class ShowZenleRaInfoStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return "Instrument - Show the QX ONE instrument information";
            }
        }

        internal ShowZenleRaInfoStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new ShowZenleRaInfoStepPrototype.
        /// </summary>
        /// <returns>IStepPrototype.</returns>
        public IStepPrototype CreateNew()
        {
            return new ShowZenleRaInfoStepPrototype(_dna2);
        }

        /// <summary>
        /// Creates a new ShowZenleRaInfoStepPrototype from a file.
        /// </summary>
        /// <param name="dataStream">The data stream.</param>
        /// <param name="fileServices">The file services.</param>
        /// <returns>IStepPrototype.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ShowZenleRaInfoStepFactory.ShowZenleRaInfoStepPrototype));

            // A stream of another type yields null here, and the assignment below then throws.
            ShowZenleRaInfoStepFactory.ShowZenleRaInfoStepPrototype prototype = serializer.Deserialize(dataStream) as ShowZenleRaInfoStepFactory.ShowZenleRaInfoStepPrototype;

            // Without this assignment a loaded prototype would create steps with a null driver.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        /// <summary>
        /// A class that is used to produce steps during the test planning process.
        /// </summary>
        public class ShowZenleRaInfoStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The driver handle is never saved; the factory sets it again on load, through the
            /// Dna2 setter.
            /// </summary>
            [NonSerialized()]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            /// <summary>
            /// True if this step is executed in simulation mode.
            /// </summary>
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag()]
            public bool Simulation
            {
                get;
                set;
            }

            /// <summary>
            /// Returns a string that describes the ShowZenleRaInfoStepPrototype.
            /// </summary>
            /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
            public override string ToString()
            {
                return "Instrument - Show the QX ONE instrument information";
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ShowZenleRaInfoStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">the dna driver library to use in the ShowZenleRaInfo step.</param>
            public ShowZenleRaInfoStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ShowZenleRaInfoStepPrototype"/> class.
            /// </summary>
            public ShowZenleRaInfoStepPrototype()
                : base()
            {
            }

            /// <summary>
            /// Instantiates a ShowZenleRaInfoStep.
            /// </summary>
            /// <param name="visitor">An IInstrumentationVisitor</param>
            /// <returns>A new instance of ShowZenleRaInfoStep</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ShowZenleRaInfoStep newStep = new ShowZenleRaInfoStep(_dna2, this.Simulation);
                // The outputs are bound to getter delegates rather than values, so each one reads
                // the field at the time it is consumed, after Execute has filled it.
                visitor.DeclareStringOutput(newStep.GetZenleRaSerialNumber, "QX ONE serial number", true);
                visitor.DeclareStringOutput(newStep.GetDgSerialNumber, "DG serial number", true);
                visitor.DeclareStringOutput(newStep.GetTcSerialNumber, "TC serial number", true);
                visitor.DeclareStringOutput(newStep.GetDrSerialNumber, "DR serial number", true);

                return newStep;
            }

            /// <summary>
            /// Serializes the ShowZenleRaInfoStepPrototype.
            /// </summary>
            /// <param name="dataStream">A stream to which it is serialized</param>
            /// <param name="fileServices">Service for serialization</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Only the public Simulation flag is written; the driver handle has to come from
                // the factory when the prototype is loaded.
                XmlSerializer serializer = new XmlSerializer(typeof(ShowZenleRaInfoStepFactory.ShowZenleRaInfoStepPrototype));

                serializer.Serialize(dataStream, this);
            }
        }
    }
}
