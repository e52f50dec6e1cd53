/*
 * Stores the DR serial number entered at run time in an instrument-info file under the report
 * directory. Outside simulation, it also sends that file to the instrument master node by bulk
 * transfer. The prototype carries only the Simulation flag, and Instantiate declares the serial
 * number as a runtime string input. Execute reads that input once, when it writes the file. The
 * file is written in both modes, so a simulated run still leaves it on disk.
 */
using DotNet.Utils;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.Instrument
{
    public class SetZenleRaInfoStep : IStep
    {
        public const string StepDescription = "Instrument - Set the QX ONE instrument information";
        private Dna2 _dna2;
        private readonly IInputSource<string> _drSN;
        private bool _simulation;

        /// <summary>
        /// Looked up by InitializeNodes in each non-simulated Execute, so it is null until then.
        /// </summary>
        private Node InstrumentMaster;

        public SetZenleRaInfoStep(Dna2 dna2, 
            IInputSource<string> drNS, bool simulation)
        {
            _dna2 = dna2;
            _drSN = drNS;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // Save DR SN to MTS directory
            string instrumentInfoFile = Path.Combine(Utils.MTS_REPORT_BASE_DIR, Utils.INSTRUMENT_INFO);

            // WriteAllText does not create missing folders, so the parent directory is created
            // first. CreateDirectory also builds any missing intermediate folders.
            if (!Directory.Exists(Path.GetDirectoryName(instrumentInfoFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(instrumentInfoFile));
            }

            //Create file and write it
            File.WriteAllText(instrumentInfoFile, _drSN.Get());

            // The file has been fully rewritten before this point, so the transfer sends the
            // serial number that was just entered. InitializeNodes throws before any transfer if
            // the master node is missing.
            if (!_simulation)
            { 
                InitializeNodes();

               // Transfer DR SN to Instrument Master
                InstrumentMaster.Transfer(InstrumentMasterBulkTransferTypes.BulkTypeWriteInstrumentInfo, instrumentInfoFile);
            }
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // A null result from GetNode means the client has no instrument master. That case is
            // turned into a StepFailedException, so the step fails under its own description.
            InstrumentMaster = _dna2.Client.GetNode(NodeIds.InstrumentMaster);

            if (InstrumentMaster == null)
            {
                throw new StepFailedException(StepDescription, "InstrumentMaster not available");
            }
        }

    }

    public class SetZenleRaInfoStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return SetZenleRaInfoStep.StepDescription; }
        }

        internal SetZenleRaInfoStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetZenleRaInfoStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetZenleRaInfoStepPrototype));
            SetZenleRaInfoStepPrototype prototype = serializer.Deserialize(dataStream) as SetZenleRaInfoStepPrototype;
            // Only Simulation is stored in the XML, so the connection is attached after reading.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class SetZenleRaInfoStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            internal Dna2 Dna2 { set { _dna2 = value; } }

            public override string ToString()
            {
                return SetZenleRaInfoStep.StepDescription;
            }

            public SetZenleRaInfoStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this constructor.
            /// </summary>
            public SetZenleRaInfoStepPrototype()
            {}

            /// <summary>
            /// The serial number is not stored in the prototype. It is declared as a runtime input
            /// named "DR Serial Number", and the step reads it during Execute.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                SetZenleRaInfoStep output =
                    new SetZenleRaInfoStep(_dna2, 
                        visitor.DeclareStringInput("DR Serial Number"),
                        Simulation);

                return output;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetZenleRaInfoStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
