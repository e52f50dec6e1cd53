/*
 * Exported factory and prototype, saved as XML, for a step that reads a pressure value, with
 * simulation as the only setting. Instantiate builds the step from that flag. It registers the
 * step's pressure getter as a double output labelled in PSI, and the host reads the value through
 * that delegate.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components
{
    [Export(typeof(IStepFactory))]
    public class ReadPressureFromMensorStepFactory : IStepFactory
    {
        #region Implementation of IStepFactory

        public string Description
        {
            get { return "Get the Mensor pressure reading"; }
        }

        public IStepPrototype CreateNew()
        {
            return new ReadPressureFromMensorStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(ReadPressureFromMensorStepPrototype));

            var deserializedStep = xmlSerializer.Deserialize(dataStream) as ReadPressureFromMensorStepPrototype;

            return deserializedStep;
        }


        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", MessageId = "Dna2Components.ReadPressureFromMemsPROMStepFactory.ReadPressureFromMemsPROMStepPrototype")]
        public class ReadPressureFromMensorStepPrototype : IStepPrototype
        {
            #region Implementation of IStepPrototype

            /// <summary>
            /// This is the flag the host treats as the simulation switch; it is passed straight to
            /// the step's constructor.
            /// </summary>
            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "Get the Mensor pressure reading";
            }


            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ReadPressureFromMensorStep(Simulation);

                // The output is bound to the method, not to a value, so it reflects whatever the
                // step holds at the moment it is read.
                visitor.DeclareDoubleOutput(step.GetOutputPressure, "Pressure (PSI)", true);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(ReadPressureFromMensorStepPrototype));

                // Simulation is the only public read/write property here, so it is all the XML
                // holds.
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion
    }
}
