/*
 * Derives a loadcell volts-per-pound slope from zero and span calibration values in millivolts,
 * checks it against limits, and then writes those calibration values to the DR master node. The
 * factory holds the Dna2 handle and gives it to each created or deserialized prototype. The
 * prototype carries the weight span and the two limits, and declares the two calibration inputs
 * and the slope output. Outside simulation Execute calculates and range-checks the slope, reads
 * the old calibration values, writes and saves the new ones, and shows old and new values to the
 * operator. In simulation it does nothing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DR
{
    public class ComputeVoltsPerLbSlopeStepFactory : IStepFactory
    {
        /// <summary>
        /// The handle comes from the internal constructor and is copied into each prototype.
        /// </summary>
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return ComputeVoltsPerLbSlopeStep.StepDescription;
            }
        }

        internal ComputeVoltsPerLbSlopeStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ComputeVoltsPerLbSlopeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ComputeVoltsPerLbSlopeStepPrototype));
            var result = serializer.Deserialize(dataStream) as ComputeVoltsPerLbSlopeStepPrototype;
            // The handle is not part of the XML and must be reattached after every load.
            result.Dna2 = this._dna2;

            return result;
        }

        public class ComputeVoltsPerLbSlopeStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// This internal write-only setter injects the handle without exposing it to
            /// XmlSerializer.
            /// </summary>
            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public Boolean Simulation { get; set; }
            [DisplayName("Load cell weight span (lb)")]
            public double LoadcellWeightSpan { get; set; }
            [DisplayName("Volts/Lb Upper Limit (volts/lb)")]
            public double VoltsPerLbUpperLimit { get; set; }
            [DisplayName("Volts/Lb Lower Limit (volts/lb)")]
            public double VoltsPerLbLowerLimit { get; set; }

            public override String ToString()
            {
                return ComputeVoltsPerLbSlopeStep.StepDescription;
            }

            public ComputeVoltsPerLbSlopeStepPrototype(Dna2 dna2) : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// Only the span has a default of 25 lb. Both limits start at 0, so until they are set
            /// any positive slope is above the upper limit and the step fails.
            /// </summary>
            public ComputeVoltsPerLbSlopeStepPrototype()
            {
                LoadcellWeightSpan = 25.0;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The inputs are the zero and span values in mV, in that order; the limits are
                // passed lower first, then upper.
                var step = new ComputeVoltsPerLbSlopeStep(_dna2,
                                                          visitor.DeclareDoubleInput("Zero @5V calibration value (mV)"),
                                                          visitor.DeclareDoubleInput("Span @5V calibration value (mV)"),
                                                          LoadcellWeightSpan,
                                                          VoltsPerLbLowerLimit,
                                                          VoltsPerLbUpperLimit,
                                                          Simulation);
                // The output reads the slope through the getter, so it reflects the last Execute.
                visitor.DeclareDoubleOutput(step.GetOutputVoltsPerLbSlope, "Computed Loadcell Volts/Pound Slope (volts/lb)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ComputeVoltsPerLbSlopeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    public class ComputeVoltsPerLbSlopeStep : IStep
    {
        public const String StepDescription = "DR - Compute volts per lb slope from cal values";

        /// <summary>
        /// Offset and gain turn a millivolt calibration value into volts, and KgToLbScale is the
        /// last factor applied to the slope.
        /// </summary>
        private const double HardwareOffset = 0.9;
        private const double HardwareGain = 12.0;
        private const double KgToLbScale = 2.20462;

        private Dna2 _dna2;
        private NodeContainer DRMaster;
        private readonly IInputSource<double> _zeroCalValue;
        private readonly IInputSource<double> _spanCalValue;
        private double _weightSpan;
        /// <summary>
        /// Stays 0 in simulation, because Execute skips all computation there.
        /// </summary>
        private double _voltsPerLbSlope;
        private double _lowerLimit;
        private double _upperLimit;

        private Boolean _simulation;

        public ComputeVoltsPerLbSlopeStep(Dna2 dna2,
                                          IInputSource<double> zeroCalValue,
                                          IInputSource<double> spanCalValue,
                                          double weightSpan,
                                          double lowerLimit,
                                          double upperLimit,
                                          Boolean simulation)
        {
            this._dna2 = dna2;
            this._simulation = simulation;
            this._zeroCalValue = zeroCalValue;
            this._spanCalValue = spanCalValue;
            this._weightSpan = weightSpan;
            this._lowerLimit = lowerLimit;
            this._upperLimit = upperLimit;
        }

        public double GetOutputVoltsPerLbSlope()
        {
            return this._voltsPerLbSlope;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();


                // The zero voltage cancels out of the slope below, so the slope depends only on
                // the span value. Example: zero 2 mV gives 0.9 + 12 × 0.002 = 0.924 V.
                double zeroCalVoltage = HardwareOffset + HardwareGain * _zeroCalValue.Get() / 1000.0;
                // Example: span 10 mV adds 12 × 0.010 = 0.12 V, so spanCalVoltage is 1.044 V.
                double spanCalVoltage = zeroCalVoltage + HardwareGain * _spanCalValue.Get() / 1000.0;

                // Example: 0.12 V / 25 lb × 2.20462 ≈ 0.01058.
                this._voltsPerLbSlope = (spanCalVoltage - zeroCalVoltage) / _weightSpan * KgToLbScale;
                // Both limit checks run before any hardware call, so a slope out of range leaves
                // the node's calibration unchanged.
                if (this._voltsPerLbSlope < this._lowerLimit)
                {
                    throw new StepFailedException(ComputeVoltsPerLbSlopeStep.StepDescription,
                                                  "volts/lb value of " + this._voltsPerLbSlope.ToString() + " is below the minimum threshold of " + this._lowerLimit.ToString());
                }
                if (this._voltsPerLbSlope > this._upperLimit)
                {
                    throw new StepFailedException(ComputeVoltsPerLbSlopeStep.StepDescription,
                                                  "volts/lb value of " + this._voltsPerLbSlope.ToString() + " is above the maximum threshold of " + this._upperLimit.ToString());
                }

                // Write the cal values to the DR stage and display old/new values for operator verification
                Response response = Utils.CheckForApiError(DRMaster.DRStage.LoadcellZeroAt5VCal(),
                                                           ComputeVoltsPerLbSlopeStep.StepDescription,
                                                           "getting the DR loadcell Zero Cal value");
                // The current values are read first so they can still be shown after this step
                // overwrites them.
                float oldZeroCal = response.ParameterByNameAsDecimal("LoadcellZeroAt5VCal");

                response = Utils.CheckForApiError(DRMaster.DRStage.LoadcellSpanAt5VCal(),
                                                  ComputeVoltsPerLbSlopeStep.StepDescription,
                                                  "getting the DR loadcell Span Cal value");
                float oldSpanCal = response.ParameterByNameAsDecimal("LoadcellSpanAt5VCal");

                // The raw mV inputs are written, not the derived voltages, and they are narrowed
                // to float.
                Utils.CheckForApiError(DRMaster.DRStage.LoadcellZeroAt5VCal((float)this._zeroCalValue.Get()),
                                       ComputeVoltsPerLbSlopeStep.StepDescription,
                                       "setting the DR loadcell zero cal value");

                Utils.CheckForApiError(DRMaster.DRStage.LoadcellSpanAt5VCal((float)this._spanCalValue.Get()),
                                       ComputeVoltsPerLbSlopeStep.StepDescription,
                                       "setting the DR loadcell span cal value");

                // Saving after both writes stores the zero and span values together.
                Utils.CheckForApiError(DRMaster.DRStage.SaveConfig(),
                                       ComputeVoltsPerLbSlopeStep.StepDescription,
                                       "saving updated configuration");

                // MessageBox.Show is modal, so Execute does not return until the operator closes
                // the dialog. New values are read again from the inputs.
                MessageBox.Show("Old Zero@5v = " + oldZeroCal.ToString("F4") + "\nOld Span@5v = " + oldSpanCal.ToString("F4")
                              + "\nNew Zero@5v = " + this._zeroCalValue.Get().ToString("F4") + "\nNew Span@5v = " + this._spanCalValue.Get().ToString("F4"));
            }
        }

        /// <summary>
        /// A new master-node container is created on every non-simulated Execute.
        /// </summary>
        private void InitializeNodes()
        {
            this.DRMaster = new NodeContainer(this._dna2,
                                              NodeIds.DRMaster);
        }
    }
}
