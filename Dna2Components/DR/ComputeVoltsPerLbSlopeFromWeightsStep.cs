/*
 * Computes a loadcell volts-per-pound slope from two known weights and three voltage readings, and
 * fails the run when the slope falls outside configured limits. The factory creates a prototype,
 * or reads one back from XML, that holds the weights, the limits and the simulation flag, and it
 * reattaches the Dna2 reference. Instantiate declares the three voltage inputs and the slope
 * output on the visitor, then builds the step. Execute computes and checks the slope, and the
 * output delegate reads the value it left behind.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DR
{
    // ReSharper disable once UnusedMember.Global
    public class ComputeVoltsPerLbSlopeFromWeightsStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ComputeVoltsPerLbSlopeFromWeightsStep.StepDescription;

        internal ComputeVoltsPerLbSlopeFromWeightsStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ComputeVoltsPerLbSlopeFromWeightsStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer writes only public read-write members, so the internal Dna2 reference
        /// never reaches the stream. It is set again from this factory after reading.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var deserializer =
                new XmlSerializer(typeof(ComputeVoltsPerLbSlopeFromWeightsStepPrototype));
            var prototype = deserializer.Deserialize(dataStream) as ComputeVoltsPerLbSlopeFromWeightsStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ComputeVoltsPerLbSlopeFromWeightsStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2 // ReSharper disable once UnusedMember.Global
            {
                set => _dna2 = value;
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; } = false;

            [DisplayName("First Weight (lb)")]
            public double FirstWeight { get; set; } = 0;
            
            [DisplayName("Second Weight (lb)")]
            public double SecondWeight { get; set; } = 0;

            [DisplayName("Volts/Lb Upper Limit (volts/lb)")]
            public double VoltsPerLbUpperLimit { get; set; } = 0;

            [DisplayName("Volts/Lb Lower Limit (volts/lb)")]
            public double VoltsPerLbLowerLimit { get; set; } = 0;

            public override string ToString()
            {
                return ComputeVoltsPerLbSlopeFromWeightsStep.StepDescription;
            }

            public ComputeVoltsPerLbSlopeFromWeightsStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // ReSharper disable once MemberCanBePrivate.Global
            public ComputeVoltsPerLbSlopeFromWeightsStepPrototype()
            {
            }

            /// <summary>
            /// The three declared inputs are passed by position as the zero-load, first-weight and
            /// second-weight sources. The lower limit goes in before the upper, which matches the
            /// constructor's order. The output is bound as a delegate, so a reader gets whatever
            /// the latest Execute stored.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var voltsPerLbSlopeStep =
                    new ComputeVoltsPerLbSlopeFromWeightsStep(_dna2, visitor.DeclareDoubleInput("Voltage without any weight (volts)"),
                        visitor.DeclareDoubleInput("Voltage at first weight (volts)"), visitor.DeclareDoubleInput("Voltage at second weight (volts)"), FirstWeight, SecondWeight, VoltsPerLbLowerLimit, VoltsPerLbUpperLimit, Simulation);
                visitor.DeclareDoubleOutput(voltsPerLbSlopeStep.GetOutputVoltsPerLbSlope,
                     "Computed Loadcell Volts/Pound Slope (volts/lb)", true);
                return voltsPerLbSlopeStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer =
                    new XmlSerializer(typeof(ComputeVoltsPerLbSlopeFromWeightsStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    // ReSharper disable once ClassNeverInstantiated.Global
    public class ComputeVoltsPerLbSlopeFromWeightsStep : IStep
    {
        public const string StepDescription = "DR - Compute volts per lb slope from 2 weights";

        private Dna2 _dna2;

        private readonly double _firstWeight;
        private readonly double _secondWeight;
        private readonly IInputSource<double> _initialVoltage;
        private readonly IInputSource<double> _firstVoltage;
        private readonly IInputSource<double> _secondVoltage;
        /// <summary>
        /// Written only by Execute, so GetOutputVoltsPerLbSlope returns 0 before the first run.
        /// </summary>
        private double _voltsPerLbSlope;
        private double _lowerLimit;
        private double _upperLimit;

        private double _loadcellVolts;
        private double _loadcellLbs;
        private double _loadcellError;

        private bool _simulation;

        public ComputeVoltsPerLbSlopeFromWeightsStep(Dna2 dna2,
            IInputSource<double> initialVoltage,
            IInputSource<double> firstVoltage,
            IInputSource<double> secondVoltage,
            double firstWeight, double secondWeight, double lowerLimit, double upperLimit,
            bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _firstWeight = firstWeight;
            _secondWeight = secondWeight;
            _initialVoltage = initialVoltage;
            _firstVoltage = firstVoltage;
            _secondVoltage = secondVoltage;
            _lowerLimit = lowerLimit;
            _upperLimit = upperLimit;
        }

        public double GetOutputVoltsPerLbSlope()
        {
            return _voltsPerLbSlope;
        }

        public async Task Execute()
        {
            // Both loaded readings are taken relative to the zero-load voltage, and that offset
            // cancels in their difference below. Example: 0.10 V at zero load, 0.30 V at 10 lb and
            // 0.50 V at 20 lb give 0.20 V and 0.40 V, so the slope is (0.40 - 0.20) / (20 - 10) =
            // 0.02 V/lb.
            var firstVolt = _firstVoltage.Get() - _initialVoltage.Get();
            var secondVolt = _secondVoltage.Get() - _initialVoltage.Get();

            // Double division by zero does not throw, so equal weights yield an infinite or NaN
            // slope instead of an exception.
            _voltsPerLbSlope = (secondVolt - firstVolt) / (_secondWeight - _firstWeight);
            // The slope is stored before the limits are checked, so a failed run still leaves it
            // readable. The lower limit is tested first. With both limits at their default of 0,
            // only a slope of exactly 0 passes.
            if (_voltsPerLbSlope < _lowerLimit)
                throw new StepFailedException(StepDescription, "volts/lb value of " + _voltsPerLbSlope + " is below the minimum threshold of " + _lowerLimit);

            if (_voltsPerLbSlope > _upperLimit)
                throw new StepFailedException(StepDescription, "volts/lb value of " + _voltsPerLbSlope + " is above the maximum threshold of " + _upperLimit);
        }
    }
}
