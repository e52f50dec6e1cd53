using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;

using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    /// <summary>
    /// The MEF export lets the sequencer discover this factory as an IStepFactory.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class UserInputRunInfoStepFactory : IStepFactory
    {
        // deserialize the data and return an instance of the given typed Step Prototype
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(UserInputRunInfoStepPrototype));
            // Malformed XML makes XmlSerializer throw. The "as" cast returns null if the result is
            // not this prototype type.
            return xs.Deserialize(dataStream) as UserInputRunInfoStepPrototype;
        }

        // allows for calling code to know what kind of factory this is
        public string Description => UserInputRunInfoStep.StepDescription;

        // create a new instance of the step prototype
        public IStepPrototype CreateNew()
        {
            return new UserInputRunInfoStepPrototype();
        }

        public UserInputRunInfoStepFactory()
        {
        }

        // this is the class that represents the step and will be added to test plans
        public class UserInputRunInfoStepPrototype : IStepPrototype
        {
            /// <summary>
            /// This is hidden from the property grid, but as a public property it is still written
            /// to XML. It is passed to the step as its prompt.
            /// </summary>
            [DisplayName("Operator Name")]
            [DefaultValue("")]
            [Browsable(false)]
            public string OperatorName { get; set; }

            /// <summary>
            /// XmlSerializer leaves out a value equal to DefaultValue. An empty prefix is therefore
            /// not written, and on load it comes back as "" from the constructor.
            /// </summary>
            [DefaultValue("")]
            [DisplayName("Serial Number Prefix")]
            public string SerialNumberPrefix { get; set; }
            
            [DisplayName("Unit Under Test")]
            public UnitUnderTestType UutType { get; set; }

            public override string ToString()
            {
                return UserInputRunInfoStep.StepDescription;
            }

            /// <summary>
            /// These are the defaults for a new step. Other produces the generic "Serial Number"
            /// label.
            /// </summary>
            public UserInputRunInfoStepPrototype()
            {
                OperatorName        = "Please enter a value";
                SerialNumberPrefix  = "";
                UutType             = UnitUnderTestType.Other;
            }

            // this method is used by the test sequencer to create an instance of a given type of step.
            // Without this method, no test sequence is possible
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Outputs are bound as getter delegates, so they read the step's current fields
                // and hold empty strings until Execute runs.
                var step = new UserInputRunInfoStep(OperatorName, SerialNumberPrefix, UutType);
                // Output declarations
                visitor.DeclareStringOutput(step.GetOutputSerial,"Output Value Serial Number", true);
                visitor.DeclareStringOutput(step.GetOutputOperator, "Output Value Operator Name", true);
                visitor.DeclareStringOutput(step.GetOutputDate, "Output Value Date", true);

                return step;
            }

            // Converts a test plan into an xml-based file
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xs = new XmlSerializer(typeof(UserInputRunInfoStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
