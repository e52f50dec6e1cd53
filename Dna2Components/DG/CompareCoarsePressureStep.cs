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
    /// Compares a coarse pressure to a former coarse pressure to see if the difference is no more than or 
    /// no less than a certain number of psi and throws a StepFailedException (terminates Run Experiment) 
    /// if the difference violates the threshold.
    /// </summary>
    public class CompareCoarsePressureStep : IStep
    {
        public const string StepDescription = "DG - Compare Coarse Pressures Value";

        /// <summary>
        /// Chooses the sign of the delta: Increasing is current minus previous, Decreasing is
        /// previous minus current.
        /// </summary>
        public enum DeltaPressureType
        {
            Increasing,
            Decreasing,
        }

        /// <summary>
        /// NoMoreThan fails when the delta is above the threshold, NoLessThan fails when it is
        /// below; a delta equal to the threshold always passes.
        /// </summary>
        public enum ComparisonType
        {
            NoMoreThan,
            NoLessThan,
        }


        /// <summary>
        /// Mandatory calls, initializes handler objects class members and simulation mode.
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="prevPressure">The previous pressure to compare the current pressure read to</param>
        /// <param name="simulation"></param>
        public CompareCoarsePressureStep(Dna2 dna2, IInputSource<double> prevPressure, double threshold, DeltaPressureType deltaType, ComparisonType comparison, bool simulation)
        {
            //retain a reference to the DNA app
            _dna2 = dna2;
            _prevPressure = prevPressure;
            _threshold = threshold;
            _deltaType = deltaType;
            _comparison = comparison;
            _simulation = simulation;

        }

        /// <summary>
        /// Returned to the instantiation visitor as the step's output, so a later step can use this
        /// reading as its previous pressure.
        /// </summary>
        public double GetOutputPressure()
        {
            return _pressure;
        }

        /// <summary>
        /// This method compares a coarse pressure to a former coarse pressure to see if the difference is no more than or 
        /// no less than a certain number of psi and throws a StepFailedException (terminates Run Experiment) 
        /// if the difference violates the threshold.
        /// If the DNA API returns an error a DnaErrorException will be thrown
        /// </summary>
        public async Task Execute()
        {
            // read pressure unless we are simulating

            if (_simulation)
                _pressure = 0;
            else
            {
                // In simulation no node is touched, the output pressure is set to zero and no
                // comparison is made, so the step always passes.
                InitializeNodes();
                // The blocking device read and comparison run on a pool thread, and a
                // StepFailedException surfaces through the awaited task.
                await Task.Run(() => ComparePressures());
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void ComparePressures()
        {
            // This step will get the current coarse pressure value in psi.

            Response response;

            response = Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarsePressure(), StepDescription, "reading coarse pressure");
            // The raw decimal "value" parameter is converted to psi before any comparison, and is
            // stored before the check so the output holds the reading even when the step fails.
            _pressure = DG_Utils.RawToPressure(response.ParameterByNameAsDecimal("value"));

            double _delta = 0;
            switch(_deltaType)
            {
                case DeltaPressureType.Increasing:
                    // Example: previous 10.0, current 12.5, so the delta is +2.5; with NoMoreThan
                    // and a threshold of 2.0 the step fails.
                    _delta = _pressure - _prevPressure.Get();
                    break;
                case DeltaPressureType.Decreasing:
                    _delta = _prevPressure.Get() - _pressure;
                    break;
            }

            // A negative threshold is allowed, so NoLessThan with -1.0 accepts a drop of up to 1
            // psi.
            if ((_comparison == ComparisonType.NoLessThan && _delta < _threshold) ||
                (_comparison == ComparisonType.NoMoreThan && _delta > _threshold))
            {
                // The previous pressure is read again for the message, so the source is queried a
                // second time.
                throw new StepFailedException(StepDescription, "Step failed:  Current pressure = " + _pressure.ToString("f3") + " psi and the previous pressure was " + _prevPressure.Get().ToString("f3") + " psi the difference of " + _delta.ToString("f3") + " psi exceeds the throld of " + _threshold.ToString("f3") + " psi");
            }
            // If this point is reached, the step passed
        }

        private Dna2 _dna2;
        private IInputSource<double> _prevPressure;
        private readonly double _threshold;
        private readonly DeltaPressureType _deltaType;
        private readonly ComparisonType _comparison;
        private double _pressure;
        private bool _simulation;
        private NodeContainer DGFluidicsController;
    }

    /// <summary>
    /// Factory class for using in GUI application.
    /// </summary>
    public class CompareCoarsePressureStepStepFactory : IStepFactory
    {

        private Dna2 _dna2;

        // The string description
        public string Description => CompareCoarsePressureStep.StepDescription;

        internal CompareCoarsePressureStepStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        // Creates a new, configured prototype for editing
        public IStepPrototype CreateNew()
        {
            return new CompareCoarsePressureStepStepPrototype(_dna2);
        }

        // Takes a steam containing the serialized data and builds an object from it
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(CompareCoarsePressureStepStepPrototype));
            CompareCoarsePressureStepStepPrototype _newStep;
            _newStep = _serializer.Deserialize(dataStream) as CompareCoarsePressureStepStepPrototype;
            _newStep.Dna2 = _dna2;
            return _newStep;
        }

        // The prototype - configuration the user can do on the step
        public class CompareCoarsePressureStepStepPrototype : IStepPrototype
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
            public double Threshold { get; set; }

            [DisplayName("Increasing or decreasing")]
            public CompareCoarsePressureStep.DeltaPressureType DeltaType { get; set; }

            [DisplayName("NoMoreThan or NoLessThan")]
            public CompareCoarsePressureStep.ComparisonType Comparison { get; set; }
            public override string ToString()
            {
                return CompareCoarsePressureStep.StepDescription;
            }

            public CompareCoarsePressureStepStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            // An empty constuctor is required for deserialization
            public CompareCoarsePressureStepStepPrototype()
            {
                // New and deserialized prototypes both start at a zero threshold; the enum
                // properties default to their first member, Increasing and NoMoreThan.
                Threshold = 0;
            }

            // Instantiate the real step
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The step gets an input slot for the previous pressure, which the visitor
                // connects to an earlier step's output.
                var _step = new CompareCoarsePressureStep(_dna2, visitor.DeclareDoubleInput("Previous coarse pressure (psi)"), Threshold, DeltaType, Comparison, Simulation);
                // The getter is registered rather than a value, so the visitor sees the pressure
                // only after Execute has stored it.
                visitor.DeclareDoubleOutput(_step.GetOutputPressure, "The current coarse pressure (psi)", true);
                return _step;
            }

            // Serialize the object to the given stream
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(CompareCoarsePressureStepStepPrototype));
                _serializer.Serialize(dataStream, this);
            }
        }

    }
}
