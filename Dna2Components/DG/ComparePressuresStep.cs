using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    /// <summary>
    /// Compares two pressure values to see if the difference is no more than or 
    /// no less than a certain number of psi and throws a StepFailedException (terminates Run Experiment) 
    /// if the difference violates the threshold.
    /// </summary>
    public class ComparePressuresStep : IStep
    {
        public const string StepDescription = "DG - Compare 2 Pressure Values";

        public enum DeltaPressureType
        {
            Increasing,
            Decreasing,
            /// <summary>
            /// AbsoluteValue ignores direction, so the delta is never negative and NoLessThan with
            /// a threshold of zero or below always passes.
            /// </summary>
            AbsoluteValue
        }

        public enum ComparisonType
        {
            NoMoreThan,
            NoLessThan,
        }


        /// <summary>
        /// Mandatory calls, initializes handler objects class members and simulation mode.
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="firstPressure">The first pressure to compare</param>
        /// <param name="secondPressure">The second pressure to compare</param>
        /// <param name="simulation"></param>
        public ComparePressuresStep(Dna2 dna2, IInputSource<double> firstPressure, IInputSource<double> secondPressure, double threshold, DeltaPressureType deltaType, ComparisonType comparison, bool simulation)
        {
            //retain a reference to the DNA app
            _dna2 = dna2;
            _firstPressure = firstPressure;
            _secondPressure = secondPressure;
            _threshold = threshold;
            _deltaType = deltaType;
            _comparison = comparison;
            _simulation = simulation;

        }

        /// <summary>
        /// This method compares two pressures to see if the difference is no more than or 
        /// no less than a certain number of psi and throws a StepFailedException (terminates Run Experiment) 
        /// if the difference violates the threshold.
        /// </summary>
        public async Task Execute()
        {
            // No device node is used, so the simulation flag has no effect and both inputs are
            // always compared.
            InitializeNodes();
            await Task.Run(() => ComparePressures());
        }

        private void InitializeNodes()
        {
        }

        private void ComparePressures()
        {
            InitializeNodes();
            double _delta = 0;
            switch(_deltaType)
            {
                case DeltaPressureType.Increasing:
                    // Each case reads both inputs once; the failure message reads them again, so
                    // the sources are queried twice on failure.
                    _delta = _secondPressure.Get() - _firstPressure.Get();
                    break;
                case DeltaPressureType.Decreasing:
                    _delta = _firstPressure.Get() - _secondPressure.Get();
                    break;
                case DeltaPressureType.AbsoluteValue:
                    // Example: first 5.0, second 3.5, so the delta is 1.5; with NoMoreThan and a
                    // threshold of 1.0 the step fails.
                    _delta = System.Math.Abs(_secondPressure.Get() - _firstPressure.Get());
                    break;
            }

            // The bounds are strict, so a delta exactly equal to the threshold passes under either
            // comparison.
            if ((_comparison == ComparisonType.NoLessThan && _delta < _threshold) ||
                (_comparison == ComparisonType.NoMoreThan && _delta > _threshold))
            {
                throw new StepFailedException(StepDescription, "Step failed:  first pressure = " + _firstPressure.Get().ToString("f3") + " psi and the second pressure was " + _secondPressure.Get().ToString("f3") + " psi the difference of " + _delta.ToString("f3") + " psi exceeds the throld of " + _threshold.ToString("f3") + " psi");
            }
            // If this point is reached, the step passed
        }

        private Dna2 _dna2;
        private IInputSource<double> _firstPressure;
        private IInputSource<double> _secondPressure;
        private readonly double _threshold;
        private readonly DeltaPressureType _deltaType;
        private readonly ComparisonType _comparison;
        private bool _simulation;
    }

    /// <summary>
    /// Factory class for using in GUI application.
    /// </summary>
    public class ComparePressuresStepFactory : IStepFactory
    {

        private Dna2 _dna2;

        // The string description
        public string Description => ComparePressuresStep.StepDescription;

        internal ComparePressuresStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        // Creates a new, configured prototype for editing
        public IStepPrototype CreateNew()
        {
            return new ComparePressuresStepPrototype(_dna2);
        }

        // Takes a steam containing the serialized data and builds an object from it
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(ComparePressuresStepPrototype));
            ComparePressuresStepPrototype _newStep;
            _newStep = _serializer.Deserialize(dataStream) as ComparePressuresStepPrototype;
            _newStep.Dna2 = _dna2;
            return _newStep;
        }

        // The prototype - configuration the user can do on the step
        public class ComparePressuresStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Comparison threshold")]
            public double Threshold { get; set;} 

            [DisplayName("Increasing or decreasing")]
            public ComparePressuresStep.DeltaPressureType DeltaType { get; set;} 

            [DisplayName("NoMoreThan or NoLessThan")]
            public ComparePressuresStep.ComparisonType Comparison { get; set; }
            public override string ToString()
            {
                return ComparePressuresStep.StepDescription;
            }

             public ComparePressuresStepPrototype(Dna2 dna2) : this()
             {
                 _dna2 = dna2;
             }

             // An empty constuctor is required for deserialization
             public ComparePressuresStepPrototype() 
            { 
                // New and deserialized prototypes both start at a zero threshold with Increasing
                // and NoMoreThan as enum defaults.
                Threshold = 0;
            }

            // Instantiate the real step
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Two inputs are declared in order, first then second; the delta formulas depend
                // on that order.
                var _step = new ComparePressuresStep(_dna2, visitor.DeclareDoubleInput("First pressure (psi)"), visitor.DeclareDoubleInput("Second pressure (psi)"), Threshold, DeltaType, Comparison, Simulation);

                return _step;
            }

            // Serialize the object to the given stream
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(ComparePressuresStepPrototype));
                _serializer.Serialize(dataStream, this);
            }
        }

    }
}
