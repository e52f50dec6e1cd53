/*
 * Factory and XML-serializable prototype for the liquid level sensor step. The prototype's only
 * saved setting is Simulation. Instantiate builds the step and registers its
 * GetOutputLiquidLevelSensorState getter as a bool output labelled DR Oil Bottle Full. The Dna2
 * handle is not in the XML, so the factory sets it after deserialization.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DR
{
    public class GetDrLiquidLevelSensorStateStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        internal GetDrLiquidLevelSensorStateStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get { return "DR - Get liquid level sensor state"; }
        }

        public IStepPrototype CreateNew()
        {
            return new GetDrLiquidLevelSensorStateStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var deserializer = new XmlSerializer(typeof(GetDrLiquidLevelSensorStateStepPrototype));
            var prototype = deserializer.Deserialize(dataStream) as GetDrLiquidLevelSensorStateStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class GetDrLiquidLevelSensorStateStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Label shown for the bool output declared in Instantiate.
            /// </summary>
            const string DisplayNameOfIsLiquidLevelSensorLow = "DR Oil Bottle Full";

            /// <summary>
            /// Constructor with the arguments that are deserialized from xml file.
            /// </summary>
            public GetDrLiquidLevelSensorStateStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Required by XmlSerializer; the Dna2 handle stays unset until the factory assigns it.
            /// </summary>
            public GetDrLiquidLevelSensorStateStepPrototype()
            {
            }

            /// <summary>
            /// Creation routine.
            /// </summary>
            /// <param name="visitor">This object is used for declaring the
            /// results of this step. (See <see cref="IInputDeclarer"/>).</param>
            /// <returns>The function creates and returns a new step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetDrLiquidLevelSensorStateStep(_dna2, Simulation);
                // The getter itself is passed rather than a value, so the output reflects whatever
                // Execute later stored.
                visitor.DeclareBoolOutput(step.GetOutputLiquidLevelSensorState, DisplayNameOfIsLiquidLevelSensorLow, true);
                return step;
            }

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DR - Get liquid level sensor state";
            }

            /// <summary>
            /// Define routine.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes only the public settings, here Simulation; no files are copied into the
                // package.
                var serializer = new XmlSerializer(typeof(GetDrLiquidLevelSensorStateStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
