/*
 * Creates, saves and restores prototypes for the threshold check; Target and Threshold are stored
 * in XML, and Instantiate declares a double input on the visitor and hands that input source to
 * the step, which reads it only when Execute runs.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace GenericComponents
{
    [Export(typeof(IStepFactory))]
    public class ValueWithinThresholdStepFactory: IStepFactory
    {
        public string Description => ValueWithinThresholdStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new ValueWithinThresholdStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(ValueWithinThresholdStepPrototype));
            var obj = xs.Deserialize(dataStream) as ValueWithinThresholdStepPrototype;
            return obj;
        }
       
       public class ValueWithinThresholdStepPrototype: IStepPrototype
        {
            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("Target value")]
            public double Target { get; set; }

            /// <summary>
            /// A negative threshold makes the lower bound exceed the upper one, so any finite value
            /// fails; zero accepts only a value equal to Target.
            /// </summary>
            [DisplayName("Threshold for comparison")]
            public double Threshold { get; set; }

            public override string ToString()
            {
                return ValueWithinThresholdStep.StepDescription;
            }
            
            /// <summary>
            /// Both default to zero, so an unedited prototype passes only an input of exactly 0.
            /// </summary>
            public ValueWithinThresholdStepPrototype()
            {
               Target = 0;
               Threshold = 0;
            }

            /// <summary>
            /// No outputs are declared; the step signals its result only by completing or throwing.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
               var input= visitor.DeclareDoubleInput("Input number");
               var step = new ValueWithinThresholdStep(input, Target, Threshold);
               return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
               var xs = new XmlSerializer(typeof(ValueWithinThresholdStepPrototype));
               xs.Serialize(dataStream, this);
            }
        }
    }
}
