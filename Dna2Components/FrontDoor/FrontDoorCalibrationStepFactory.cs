/*
 * Creates and restores teach-step prototypes, which hold the door, position and simulation
 * settings and turn them into FrontDoorCalibrationStep instances. New prototypes get the factory's
 * Dna2 through their constructor. Prototypes read back from XML get it through the internal Dna2
 * setter after deserialization, because the reference is not part of the XML.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using StepInterfaces;
using DotNet.Utils;
using Dna2DLib;
using StepInterfaces.Attributes;

namespace Dna2Components.FrontDoor
{
    /// <summary>
    /// Step factory for teaching front door positions
    /// </summary>
    public class FrontDoorCalibrationStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Shared with the step and the prototype's ToString, so all three show the same text.
        /// </summary>
        public string Description => FrontDoorCalibrationStep.StepDescription;

        internal FrontDoorCalibrationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Generic CreateNew
        /// </summary>
        /// <returns></returns>
        public IStepPrototype CreateNew()
        {
            return new FrontDoorCalibrationStepPrototype(_dna2);
        }

        /// <summary>
        /// Generic Deserialize
        /// </summary>
        /// <param name="dataStream"></param>
        /// <param name="fileServices"></param>
        /// <returns></returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(FrontDoorCalibrationStepPrototype));
            // DTD content is ignored and no external resolver is used when the stream is read.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            FrontDoorCalibrationStepPrototype fstep = deserializer.Deserialize(XmlReader.Create(dataStream, settings)) as FrontDoorCalibrationStepPrototype;
            // XmlSerializer handles only public read/write members, so the reference must be set
            // here; otherwise Instantiate would pass a null Dna2 to the step.
            fstep.Dna2 = _dna2;

            return fstep;
        }

        /// <summary>
        /// Creates serializable step
        /// </summary>
        public class FrontDoorCalibrationStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// This property is write-only and internal, so XmlSerializer leaves it out of the XML.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Simulation
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// DoorToTeach
            /// </summary>
            [DisplayName("Front door to teach")]
            public FrontDoorType DoorToTeach { get; set; }

            /// <summary>
            /// DoorPosition
            /// </summary>
            [DisplayName("Front door position to teach")]
            public FrontDoorPosition DoorPosition { get; set; }

            public override string ToString()
            {
                return FrontDoorCalibrationStep.StepDescription;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dna2"></param>
            public FrontDoorCalibrationStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Default Constructor (required)
            /// </summary>
            public FrontDoorCalibrationStepPrototype()
            {
                // XmlSerializer builds instances through this parameterless constructor, so these
                // Entry and Open defaults apply to any XML that omits the two properties.
                DoorToTeach = FrontDoorType.Entry;
                DoorPosition = FrontDoorPosition.Open;
            }

            /// <summary>
            /// Instantiates
            /// </summary>
            /// <param name="visitor"></param>
            /// <returns></returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The current property values are copied into the step, so later edits to the
                // prototype do not affect a step that has already been built.
                FrontDoorCalibrationStep step = new FrontDoorCalibrationStep(_dna2, DoorToTeach, DoorPosition, Simulation);
                return step;
            }

            /// <summary>
            /// Serializes
            /// </summary>
            /// <param name="dataStream"></param>
            /// <param name="fileServices"></param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FrontDoorCalibrationStepPrototype));
                // Writes the public properties Simulation, DoorToTeach and DoorPosition as XML,
                // which Deserialize in the factory reads back.
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
