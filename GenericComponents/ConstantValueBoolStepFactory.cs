/*
 * Exposes the constant-bool step as an IStepFactory and keeps its single setting in XML.
 * Instantiating a prototype builds the step from the configured value and declares a bool output
 * named "Bool" on the visitor. The output is bound to the step's getter. Serialize and Deserialize
 * share the prototype type, so the constant is restored when it is loaded.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    /// <summary>
    /// The MEF export makes this factory discoverable with the other IStepFactory parts.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class ConstantValueBoolStepFactory : IStepFactory
    {
        #region IStepFactory

        public string Description => ConstantValueBoolStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new ConstantValueBoolStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var returnStep = new XmlSerializer(typeof (ConstantValueBoolStepPrototype));
            // XmlSerializer throws on malformed XML, and the cast gives null if the root object is
            // not this prototype type.
            var result = returnStep.Deserialize(dataStream) as ConstantValueBoolStepPrototype;
            return result;
        }

        #endregion

        public class ConstantValueBoolStepPrototype : IStepPrototype
        {
            [DisplayName(@"Constant Value")]
            public bool ConstantValue { get; set; }

            public override string ToString()
            {
                return ConstantValueBoolStep.StepDescription;
            }

            public ConstantValueBoolStepPrototype()
            {
                // A freshly created step outputs false until the value is edited.
                ConstantValue = false;
            }

            #region IStepPrototype

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The visitor receives a delegate to GetOutputBool, so consumers call into this
                // step instance to read the value fixed here.
                var returnStep = new ConstantValueBoolStep(ConstantValue);

                // Declare the output delegates
                visitor.DeclareBoolOutput(returnStep.GetOutputBool, "Bool");
                return returnStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(ConstantValueBoolStepPrototype));
                // Only the public ConstantValue property is written.
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
