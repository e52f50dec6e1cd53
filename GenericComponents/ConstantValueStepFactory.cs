/*
 * Exposes the constant-number step as an IStepFactory and stores its single value as XML.
 * Instantiating a prototype builds the step and declares two outputs on the visitor, both bound to
 * the same stored double. One output returns the double as it is, the other returns it as an int.
 * Serialize and Deserialize share the prototype type, so the value is restored when it is loaded.
 */
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using System.ComponentModel.Composition;

namespace GenericComponents
{
    /// <summary>
    /// Exported under IStepFactory so MEF composition lists this step type.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class ConstantValueStepFactory : IStepFactory
    {
        #region IStepFactory

        public string Description => ConstantValueStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new ConstantValueStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var returnStep = new XmlSerializer(typeof (ConstantValueStepPrototype));
            // Yields null when the root element is not this prototype type; malformed XML throws
            // from Deserialize.
            var result = returnStep.Deserialize(dataStream) as ConstantValueStepPrototype;
            return result;
        }

        #endregion

        public class ConstantValueStepPrototype : IStepPrototype
        {
            [DisplayName(@"Constant Value")]
            public double ConstantValue { get; set; }

            public override string ToString()
            {
                return ConstantValueStep.StepDescription;
            }

            public ConstantValueStepPrototype()
            {
                // XmlSerializer runs this constructor before reading, so a file without the
                // element leaves the value at 0.
                ConstantValue = 0;
            }

            #region IStepPrototype

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var returnStep = new ConstantValueStep(ConstantValue);

                // Declare the output delegates
                visitor.DeclareDoubleOutput(returnStep.GetOutputFloatingPointNumber, "Floating point number");
                // The integer output is a C# (int) cast, which truncates toward zero: 2.9 gives 2
                // and -2.9 gives -2.
                visitor.DeclareIntOutput(returnStep.GetOutputIntegerNumber, "Integer number");
              
                return returnStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(ConstantValueStepPrototype));
                // Writes the public ConstantValue property only.
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
