/*
 * Exposes the number-range check as an IStepFactory and stores its settings as XML. A prototype
 * holds the comparison type, nominal value and range. On instantiation it declares one double
 * input and copies these settings into a new CompareNumberRangeStep. Deserialize and Serialize use
 * the same prototype type, so the settings are saved and restored through its public properties.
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
    /// Exported so MEF composition picks this factory up as one of the available step types.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class CompareNumberRangeStepFactory : IStepFactory
    {
        #region IStepFactory

        public string Description => CompareNumberRangeStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new CompareNumberRangeStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var ser = new XmlSerializer(typeof(CompareNumberRangeStepPrototype));
            // Yields null if the stream's root object is not a CompareNumberRangeStepPrototype;
            // malformed XML makes Deserialize throw instead.
            var ret = ser.Deserialize(dataStream) as CompareNumberRangeStepPrototype;
            return ret;
        }

        #endregion

        public class CompareNumberRangeStepPrototype : IStepPrototype
        {
            [DisplayName(@"Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// XmlSerializer writes enum values by member name, so renaming a member breaks loading
            /// of files saved with the old name.
            /// </summary>
            [DisplayName(@"Type of comparision")]
            public CompareNumberRangeStep.ComparisionType ComparisionType { get; set; }

            [DisplayName(@"Nominal Value")]
            public double NominalValue { get; set; }

            [DisplayName(@"Range")]
            public double Range { get; set; }

            public override string ToString()
            {
                return CompareNumberRangeStep.StepDescription;
            }

            /// <summary>
            /// With these defaults a new step passes only an input of exactly 0.
            /// </summary>
            public CompareNumberRangeStepPrototype()
            {
                ComparisionType = CompareNumberRangeStep.ComparisionType.Integer;
                NominalValue = 0.0;
                Range = 0.0;
            }

            #region IStepPrototype Interface

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The settings are value types copied into the step here, so editing the prototype
                // afterwards does not change a step that has already been built.
                CompareNumberRangeStep ret = new CompareNumberRangeStep(visitor.DeclareDoubleInput("Input number"), ComparisionType,
                    NominalValue, Range);
                return ret;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var ser = new XmlSerializer(typeof(CompareNumberRangeStepPrototype));
                // Writes every public read/write property, including the simulation flag.
                ser.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
