/*
 * Creates and persists the configuration for the heat staker position check. Prototypes from
 * CreateNew or from XML both receive the factory's Dna2 handle. The Simulation flag and the
 * expected position, defaulting to POS_DOWN, are the persisted settings. Instantiate builds a new
 * step from them and declares the step's actual-position getter as a string output named for the
 * HS head.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class VerifyHsHeadPositionStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Shares the step's constant, which is also the tag in its error reports.
        /// </summary>
        public string Description => VerifyHsHeadPositionStep.StepDescription;

        internal VerifyHsHeadPositionStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new VerifyHsHeadPositionStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(VerifyHsHeadPositionStepPrototype));
            var obj = serializer.Deserialize(dataStream) as VerifyHsHeadPositionStepPrototype;
            // XmlSerializer ignores the private _dna2 field and the write-only Dna2 property, so
            // the handle must be set from the factory after reading.
            obj.Dna2 = _dna2;
            return obj;
        }
        public class VerifyHsHeadPositionStepPrototype : IStepPrototype
        {
            
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation { get; set; }

            /// <summary>
            /// Only this setting and Simulation are written to XML.
            /// </summary>
            [DisplayName("Expected HS Head Position")]
            public HeadPosition_e ExpectedPosition { get; set; }

            public override string ToString()
            {
                return VerifyHsHeadPositionStep.StepDescription;
            }

            public VerifyHsHeadPositionStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer requires this parameterless constructor. Setting POS_DOWN here covers
            /// both new prototypes, through the this() chain, and XML that lacks the property.
            /// </summary>
            public VerifyHsHeadPositionStepPrototype()
            {
                ExpectedPosition = HeadPosition_e.POS_DOWN;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var stepInstance = new VerifyHsHeadPositionStep(_dna2, ExpectedPosition, Simulation);
                // A delegate is passed, so the output value is read from the step only when the
                // visitor asks for it, normally after Execute.
                visitor.DeclareStringOutput(stepInstance.GetOutputActualPosition, "HS Head Actual Position", true);
                return stepInstance;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(VerifyHsHeadPositionStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
