/*
 * Exposes Compare2ValuesStep to a MEF composition as an IStepFactory and holds its target and
 * threshold in a nested prototype that round-trips through XML. A new prototype sets both to 0,
 * which with the step's inclusive bounds passes only when the two inputs are exactly equal.
 * Instantiate asks the visitor for two double inputs in order, first then second, and copies the
 * current Target and Threshold into the step, so later edits to the prototype reach only steps
 * instantiated afterwards.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof (IStepFactory))]
    public class Compare2ValuesStepFactory : IStepFactory
    {
        public string Description
        {
            get
            {
                return Compare2ValuesStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new Compare2ValuesStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(Compare2ValuesStepPrototype));
            var res = xmlSerializer.Deserialize(dataStream) as Compare2ValuesStepPrototype;
            return res;
        }

        /// <summary>
        /// XmlSerializer saves and restores its public read-write properties, and DisplayName
        /// supplies the labels shown by designers such as a PropertyGrid.
        /// </summary>
        public class Compare2ValuesStepPrototype : IStepPrototype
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

            private double _target;
            [DisplayName("Target difference")]
            public double Target
            {
                get { return _target; }
                set { _target = value; }
            }

            private double _threshold;
            [DisplayName("Threshold for comparison")]
            public double Threshold
            {
                get { return _threshold; }
                set { _threshold = value; }
            }     

            #endregion

            public override string ToString()
            {
                return Compare2ValuesStep.StepDescription;
            }

            public Compare2ValuesStepPrototype()
            {
                Target = 0.0;
                Threshold = 0.0;
            }

            #region Instantiation

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Declaration order matters because the step subtracts the second input from the
                // first.
                var step = new Compare2ValuesStep(visitor.DeclareDoubleInput("First value"), 
                    visitor.DeclareDoubleInput("Second value"), 
                    Target, 
                    Threshold);
                return step;
            }

            #endregion

            #region Serialization

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(Compare2ValuesStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }

            #endregion
    }
}
