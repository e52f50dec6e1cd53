/*
 * Creates, saves and restores prototypes for the text-prompt step; the prototype carries only the
 * prompt text, and Instantiate builds a step from it and declares two outputs, the entered text
 * and whether the operator cancelled, both read through delegates from the step.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof(IStepFactory))]
    public class UserInputStringStepFactory: IStepFactory
    {
        public string Description => UserInputStringStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new UserInputStringStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(UserInputStringStepPrototype));
            return xs.Deserialize(dataStream) as UserInputStringStepPrototype;
         }
       
       public class UserInputStringStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The constructor sets the same text as DefaultValue; XmlSerializer leaves out a
            /// property equal to its DefaultValue when writing, and the constructor restores that
            /// text on reading.
            /// </summary>
            [DefaultValue("Please enter a value")]
            [DisplayName("User Prompt")]
           public string UserPrompt { get; set; }

           public override string ToString()
           {
                return UserInputStringStep.StepDescription;
           }
           
           public UserInputStringStepPrototype()
           {
              UserPrompt = "Please enter a value";
           }

           public IStep Instantiate(IInstantiationVisitor visitor)
           {
              var step = new UserInputStringStep(UserPrompt);

              visitor.DeclareStringOutput(step.GetOutput, "Output Value", true);
              // Before Execute has run, these two outputs read an empty string and false.
              visitor.DeclareBoolOutput(step.WasCancelled, "Did User Cancel", false);

              return step;
           }

           public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xs = new XmlSerializer(typeof(UserInputStringStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
