using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using DotNet.Utils;
using Dna2DLib;

namespace Dna2Components.DG
{
    /// <summary>
    /// Registers the lower-head step with the sequence editor and restores its prototype from XML.
    /// </summary>
    public class LowerHsHeadStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        internal LowerHsHeadStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description => LowerHsHeadStep.StepDescription;

        /// <summary>
        /// Creates a new serializable wait prototype
        /// </summary>
        /// <returns>A new wait prototype</returns>
        public IStepPrototype CreateNew()
        {
            return new LowerHsHeadStepPrototype(_dna2);
        }

        /// <summary>
        /// This method deserializes the wait prototype.
        /// </summary>
        /// <param name="dataStream">Stream with serialized wait data</param>
        /// <param name="fileServices">Serialization services.  Can be used to retrieve aux files from backing
        /// storage</param>
        /// <returns>An instance of the wait</returns>
        /// <exception cref="StepInterfaces.Exceptions.StepFailedException">Thrown if the wait could not be deserialized</exception>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LowerHsHeadStepPrototype));
            var wait = serializer.Deserialize(dataStream) as LowerHsHeadStepPrototype;
            // The instrument handle is not saved, so it is re-attached here. A stream holding
            // another type makes the cast null and throws here.
            wait.Dna2 = _dna2;
            return wait;
        }

        /// <summary>
        /// This class implements the IWaitPrototype.  It is used to serialize the wait.
        /// </summary>
        public class LowerHsHeadStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            public LowerHsHeadStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// Internal, with no getter, so XmlSerializer skips it. Only the factory sets it.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Duration (ms)")]
            public uint Duration { get; set; }

            public override string ToString()
            {
                return LowerHsHeadStep.StepDescription;
            }

            /// <summary>
            /// Needed by XmlSerializer. Duration defaults to 0 ms, which is passed straight to
            /// HeatStakerDown.
            /// </summary>
            public LowerHsHeadStepPrototype()
            {
                Duration = 0;
            }

            /// <summary>
            /// Creates a new copy of the wait.  Used during execution of a 
            /// sequence.
            /// </summary>
            /// <param name="visitor">Output declarer for wait</param>
            /// <returns>The wait that was created</returns>
            /// <remarks>Waits don't declare any outputs</remarks>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // A new step is built per run from the saved Duration and Simulation settings.
                LowerHsHeadStep wait = new LowerHsHeadStep(_dna2, Duration, Simulation);
                return wait;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LowerHsHeadStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
