/*
 * Creates, saves and restores prototypes for the fixed-string step: the factory makes a new
 * prototype or reads one back from XML, and the prototype's Instantiate builds the step from its
 * FixedText and declares the step's GetOutput as a string output.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof(IStepFactory))]
    public class FixedInputStringStepFactory : IStepFactory
    {
        public string Description => FixedInputStringStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new FixedInputStringStepPrototype();
        }

        /// <summary>
        /// XmlSerializer builds the object through its parameterless constructor and then sets the
        /// properties found in the stream, so a missing FixedText element leaves the default prompt
        /// text.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(FixedInputStringStepPrototype));
            return xs.Deserialize(dataStream) as FixedInputStringStepPrototype;
         }
       
       public class FixedInputStringStepPrototype: IStepPrototype
        {
           [DisplayName("Fixed Text")]
           public string FixedText { get; set; }

           public override string ToString()
           {
               return FixedInputStringStep.StepDescription;
           }
           
           public FixedInputStringStepPrototype()
           {
              FixedText = "Please enter text";
           }

           public IStep Instantiate(IInstantiationVisitor visitor)
           {
              // GetOutput is handed over as a delegate, so the output is read when the visitor
              // calls it rather than copied here.
              var step = new FixedInputStringStep(FixedText);
              // Output declarations
              visitor.DeclareStringOutput(step.GetOutput, "Output Value", true);

              return step;
           }

           public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xs = new XmlSerializer(typeof(FixedInputStringStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
