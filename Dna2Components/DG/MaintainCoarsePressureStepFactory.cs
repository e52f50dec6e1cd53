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
    /// Registers the maintain-coarse-pressure step, builds new prototypes and restores saved ones
    /// from XML.
    /// </summary>
    public class MaintainCoarsePressureStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        internal MaintainCoarsePressureStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description { get { return MaintainCoarsePressureStep.StepDescription; } }

        /// <summary>
        /// Creates a new serializable DG MaintainCoarsePressure prototype
        /// </summary>
        /// <returns>A new wait prototype</returns>
        public IStepPrototype CreateNew()
        {
            return new MaintainCoarsePressureStepPrototype(_dna2);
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
            XmlSerializer serializer = new XmlSerializer(typeof(MaintainCoarsePressureStepPrototype));
            MaintainCoarsePressureStepPrototype wait = serializer.Deserialize(dataStream) as MaintainCoarsePressureStepPrototype;
            // Re-attaches the live instrument handle, which is never saved in the XML. A null cast
            // throws here.
            wait.Dna2 = _dna2;
            return wait;
        }

        /// <summary>
        /// This class implements the DG MaintainCoarsePressurePrototype.  It is used to serialize the DG MaintainCoarsePressureStep.
        /// </summary>
        public class MaintainCoarsePressureStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Chains to the parameterless constructor so that the defaults are set before the
            /// handle is stored.
            /// </summary>
            public MaintainCoarsePressureStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// Write-only and internal, so the handle stays out of the XML and out of the property
            /// display.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region DG MaintainCoarsePressure Configuration

            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("DG Target Pressure (psi)")]
            public double TargetPressure { get; set; }

            [DisplayName("DG Minimum Threshold Pressure (psi)")]
            public double MinThresholdPressure { get; set; }

            /// <summary>
            /// Counted in seconds. The step makes one pressure reading per second up to this count.
            /// </summary>
            [DisplayName("Timeout (sec)")]
            public int Timeout { get; set; }

            #endregion

            /// <summary>
            /// Returns a nice display string
            /// </summary>
            /// <returns>A displayable string</returns>
            public override string ToString()
            {
                return MaintainCoarsePressureStep.StepDescription;
            }

            /// <summary>
            /// XmlSerializer needs this constructor. With all values at zero, any positive reading
            /// passes the threshold check, and a low reading fails at once because there are zero
            /// polls.
            /// </summary>
            public MaintainCoarsePressureStepPrototype()
            {
                TargetPressure = 0.0;
                MinThresholdPressure = 0.0;
                Timeout = 0;
            }

            /// <summary>
            /// Creates a new copy of the DG MaintainCoarsePressure step.  Used during execution of a
            /// sequence.
            /// </summary>
            /// <param name="visitor">Output declarer for wait</param>
            /// <returns>The wait that was created</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                MaintainCoarsePressureStep wait = new MaintainCoarsePressureStep(_dna2, TargetPressure, MinThresholdPressure, Timeout, Simulation);
                // The output reads the flag when the sequence asks for it, not at instantiation,
                // so it shows the result after Execute.
                visitor.DeclareBoolOutput(wait.GetOutputTargetAchieved, "Target Pressure Achieved", true);
                return wait;
            }

            /// <summary>
            /// Serializes the wait.
            /// </summary>
            /// <param name="dataStream">Stream to serialize to</param>
            /// <param name="fileServices">Unused by this method, used to serialize auxillary files</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MaintainCoarsePressureStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
