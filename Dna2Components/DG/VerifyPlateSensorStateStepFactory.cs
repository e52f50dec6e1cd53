/*
 * Creates and persists the configuration for the DG plate presence check. The factory gives every
 * prototype, whether new or deserialized, its Dna2 handle. The prototype stores the Simulation
 * flag and an expected sensor state that defaults to true. Instantiate creates a
 * VerifyPlateSensorStateStep from those values and declares the step's actual-state getter as a
 * bool output. In simulation that getter reports true without any comparison, so the check passes
 * even when false is expected.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class VerifyPlateSensorStateStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// The same constant is the step's error tag and the prototype's ToString text.
        /// </summary>
        public string Description => VerifyPlateSensorStateStep.StepDescription;

        internal VerifyPlateSensorStateStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new VerifyPlateSensorStateStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(VerifyPlateSensorStateStepPrototype));
            var obj = serializer.Deserialize(dataStream) as VerifyPlateSensorStateStepPrototype;
            // The Dna2 handle cannot come from the XML, since XmlSerializer only handles public
            // read/write members, so it is supplied here.
            obj.Dna2 = _dna2;
            return obj;
        }
        public class VerifyPlateSensorStateStepPrototype : IStepPrototype
        {
            
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;                    
                }
            }
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// True means a plate is expected to be detected. The step maps any nonzero sensor
            /// reading to true and zero to false before comparing.
            /// </summary>
            [DisplayName("Expected DG Plate Presence Sensor State")]
            public bool ExpectedState { get; set; }

            public override string ToString()
            {
                return VerifyPlateSensorStateStep.StepDescription;
            }

            public VerifyPlateSensorStateStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Required by XmlSerializer. It sets ExpectedState to true before any stored value
            /// replaces it, and the Dna2 constructor chains through it.
            /// </summary>
            public VerifyPlateSensorStateStepPrototype()
            {
                ExpectedState = true;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var stepInstance = new VerifyPlateSensorStateStep(_dna2, ExpectedState, Simulation);
                // The getter is handed over as a delegate, so the declared output shows the state
                // read during Execute, not the value at instantiation.
                visitor.DeclareBoolOutput(stepInstance.GetOutputActualState, "DG Catch Sensor State", true);
                return stepInstance;

            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes only Simulation and ExpectedState; the Dna2 handle is left out and
                // restored by the factory's Deserialize.
                var serializer = new XmlSerializer(typeof(VerifyPlateSensorStateStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }


    }
}
