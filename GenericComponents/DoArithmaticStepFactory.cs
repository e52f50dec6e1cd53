/*
 * Exposes the two-value arithmetic step as an IStepFactory and stores its chosen operation as XML.
 * On instantiation a prototype declares two double inputs and passes them, with the operation,
 * into a new DoArithmaticStep. It then declares a double output and an int output bound to the
 * step's result getters. Serialize and Deserialize use the same prototype type.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace GenericComponents
{
    /// <summary>
    /// Exported so MEF composition discovers this step type with the other IStepFactory parts.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class DoArithmaticStepFactory : IStepFactory
    {
        #region IStepFactory

        public string Description => DoArithmaticStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new DoArithmaticStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var ser = new XmlSerializer(typeof (DoArithmaticStepPrototype));
            // Returns null if the stream's root object is not this prototype type.
            var ret = ser.Deserialize(dataStream) as DoArithmaticStepPrototype;
            return ret;
        }

        #endregion

        public class DoArithmaticStepPrototype : IStepPrototype
        {
            [DisplayName(@"Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// Stored in XML by enum member name, so renaming a member invalidates saved sequences
            /// that use it.
            /// </summary>
            [DisplayName(@"Operation ")]
            public DoArithmaticStep.ArithmaticType_e Operation { get; set; }

            public override string ToString()
            {
                return DoArithmaticStep.StepDescription;
            }

            public DoArithmaticStepPrototype()
            {
                // A new step adds its inputs until another operation is chosen.
                Operation = DoArithmaticStep.ArithmaticType_e.ADD;
            }

            #region IStepPrototype Interface

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Declaration order sets the operand order: "First value" is the left operand,
                // which matters for SUBTRACT and DIVIDE (10 and 4 give 6 and 2.5).
                DoArithmaticStep ret = new DoArithmaticStep(visitor.DeclareDoubleInput("First value"),
                    visitor.DeclareDoubleInput("Second value"), Operation);

                // Declare the output delegates
                visitor.DeclareDoubleOutput(ret.GetResultFloatingPointNumber, "Floating point number");
                // Both outputs read the same stored result, so they reflect the most recent
                // Execute and stay in step with each other.
                visitor.DeclareIntOutput(ret.GetResultIntegerNumber, "Integer number");
                return ret;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var ser = new XmlSerializer(typeof(DoArithmaticStepPrototype));
                // Writes the simulation flag and the operation.
                ser.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
