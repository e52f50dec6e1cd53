/*
 * Exposes CompareNumberStep to a MEF composition as an IStepFactory and keeps its comparison
 * settings in a nested prototype that round-trips through XML. A new prototype uses an Integer
 * LessThan comparison against 0, so by default the step passes only for negative input.
 * Instantiate declares one double input and copies the current type, relation and value into the
 * step; it declares no outputs, so the step reports only by passing or failing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Composition;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof(IStepFactory))]
    public class CompareNumberStepFactory : IStepFactory
    {
        public string Description
        {
            get
            {
                return CompareNumberStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new CompareNumberStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(CompareNumberStepPrototype));
            var res = xmlSerializer.Deserialize(dataStream) as CompareNumberStepPrototype;
            return res;
        }

        /// <summary>
        /// XmlSerializer writes its public read-write properties, storing the enums by member name,
        /// and reads them back through the public parameterless constructor.
        /// </summary>
        public class CompareNumberStepPrototype : IStepPrototype
        {
            #region Members and construction

            private bool _simulation;
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            private CompareNumberStep.ComparisionType _comparisionType;
            [DisplayName("Type of comparision")]
            public CompareNumberStep.ComparisionType ComparisionType
            {
                get { return _comparisionType; }
                set { _comparisionType = value; }

            }
            private CompareNumberStep.Comparison _comparison;
            [DisplayName("Comparison")]
            public CompareNumberStep.Comparison Comparison
            {
                get { return _comparison; }
                set { _comparison = value; }
            }

            private double _value;
            [DisplayName("Value to compare with")]
            public double Value
            {
                get { return _value; }
                set { _value = value; }
            }
            

            #endregion

            public override string ToString()
            {
                return CompareNumberStep.StepDescription;
            }

            /// <summary>
            /// These defaults are the enums' first members, which the fields would hold anyway.
            /// </summary>
            public CompareNumberStepPrototype()
            {
                Comparison = CompareNumberStep.Comparison.LessThan;
                ComparisionType = CompareNumberStep.ComparisionType.Integer;
                Value = 0.0;
            }

            #region Instantiation

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CompareNumberStep(
                    visitor.DeclareDoubleInput("Input number"),
                    ComparisionType,
                    Comparison, Value);
                return step;
            }

            #endregion

            #region Serialization

            /// <summary>
            /// Writes the settings as XML in the format that CompareNumberStepFactory.Deserialize
            /// reads back.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(CompareNumberStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }

            #endregion
    }
}
