/*
 * Supplies prototypes for the pressure-gauge test step and saves and restores them as XML. The
 * prototype stores only the Simulation flag. Unlike the other DG factories, this one needs no Dna2
 * link and carries no state of its own.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using StepInterfaces;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    /// <summary>
    /// The MEF Export attribute lets a composition container discover this factory as an
    /// IStepFactory through its implicit public parameterless constructor.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class MensorDpgTestStepFactory : IStepFactory
    {
        public string Description
        {
            get { return MensorDpgTestStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new MensorDpgTestStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var s = new XmlSerializer(typeof(MensorDpgTestStepPrototype));
            // A restored prototype needs no further setup, because the step it builds takes only
            // the simulation flag.
            var returnval = s.Deserialize(dataStream) as MensorDpgTestStepPrototype;
            return returnval;
        }

        public class MensorDpgTestStepPrototype : IStepPrototype
        {
            /// <summary>
            /// This public property is the only value written by Serialize and read back by
            /// Deserialize.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return MensorDpgTestStep.StepDescription;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call creates a new step with its own gauge connection.
                var step = new MensorDpgTestStep(Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(MensorDpgTestStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }
}
