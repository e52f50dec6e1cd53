using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.DG
{
    /// <summary>
    /// Registers the heat-stake step with the sequence editor, builds new prototypes and restores
    /// saved ones from XML.
    /// </summary>
    public class HsOneChipStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        internal HsOneChipStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description => HsOneChipStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new HsOneChipStepPrototype(_dna2);
        }

        /// <summary>
        /// This method deserializes the wait prototype.
        /// </summary>
        /// <param name="dataStream">Stream with serialized wait data</param>
        /// <param name="fileServices">Serialization services.  Can be used to retrieve aux files from backing
        /// storage</param>
        /// <returns>An instance of the wait</returns>
        /// <exception cref="StepFailedException">Thrown if the wait could not be deserialized</exception>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(HsOneChipStepPrototype));
            var wait = serializer.Deserialize(dataStream) as HsOneChipStepPrototype;
            // Dna2 is not serialized, so the live instrument handle must be attached after
            // loading. If the cast fails, this line throws NullReferenceException.
            wait.Dna2 = _dna2;
            return wait;
        }

        /// <summary>
        /// This class implements the IWaitPrototype.  It is used to serialize the wait.
        /// </summary>
        public class HsOneChipStepPrototype : IStepPrototype
        {
            /// <summary>
            /// [NonSerialized] only affects binary serialization. XmlSerializer skips _dna2 because
            /// it is private.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            public HsOneChipStepPrototype(Dna2 dna2) : this()
            { _dna2 = dna2; }

            /// <summary>
            /// Write-only and internal, so XmlSerializer neither saves nor reads it. It is set only
            /// from code.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Chip ID")]
            public ChipPosition ChipId { get; set; }

            [DisplayName("Timeout (msec)")]
            public uint Timeout { get; set; }

            [DisplayName("Enable Logging?")]
            public bool LoggingEnabled { get; set; }

            public override string ToString()
            {
                return HsOneChipStep.StepDescription;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. Its defaults apply to any
            /// element missing from the saved XML.
            /// </summary>
            public HsOneChipStepPrototype()
            {
                ChipId = ChipPosition.CHIP1;
                // Milliseconds, so this default is 10 minutes.
                Timeout = 600000;
                LoggingEnabled = false;
            }

            /// <summary>
            /// Creates a new copy of the wait.  Used during execution of a
            /// sequence.
            /// </summary>
            /// <param name="visitor">Output declarer for wait</param>
            /// <returns>The wait that was created</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // A new step is built on every instantiation, so runtime state such as the
                // completion flag never carries over between runs.
                HsOneChipStep wait = new HsOneChipStep(_dna2, ChipId, Simulation, LoggingEnabled, Timeout);
                return wait;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(HsOneChipStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
