/*
 * Creates and persists the configuration for the DG head position check. The factory gives each
 * prototype, whether new or read from XML, the factory's Dna2 handle. The prototype stores the
 * Simulation flag and the expected position, which defaults to POS_DOWN. Instantiate passes both
 * to a new step and registers that step's actual-position getter with the visitor as a string
 * output.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class VerifyDgHeadPositionStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => VerifyDgHeadPositionStep.StepDescription;

        internal VerifyDgHeadPositionStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new VerifyDgHeadPositionStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(VerifyDgHeadPositionStepPrototype));
            var obj = serializer.Deserialize(dataStream) as VerifyDgHeadPositionStepPrototype;
            // The Dna2 handle is not part of the XML, because XmlSerializer skips private fields
            // and write-only properties, so it is reattached from the factory.
            obj.Dna2 = _dna2;
            return obj;
        }
        
        public class VerifyDgHeadPositionStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2
            {
                set => _dna2 = value;
            }


            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation { get; set; }

            /// <summary>
            /// Persisted with the prototype; enum values are written by member name.
            /// </summary>
            [DisplayName("Expected DG Head Position")]
            public HeadPosition_e ExpectedPosition { get; set; }

            public override string ToString()
            {
                return VerifyDgHeadPositionStep.StepDescription;
            }
            public VerifyDgHeadPositionStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Also runs through this() on the CreateNew path, so every new prototype expects
            /// POS_DOWN. On deserialization, XmlSerializer overwrites that default only when the
            /// stored XML has the property.
            /// </summary>
            public VerifyDgHeadPositionStepPrototype()
            {
                ExpectedPosition = HeadPosition_e.POS_DOWN;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var stepInstance = new VerifyDgHeadPositionStep(_dna2, ExpectedPosition, Simulation);
                // The visitor gets the getter as a delegate rather than a value, so the output
                // reflects whatever _actualPosition holds when it is read after Execute.
                visitor.DeclareStringOutput(stepInstance.GetOutputActualPosition, "DG Head Actual Position", true);
                return stepInstance;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(VerifyDgHeadPositionStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
