/*
 * Measures load-cell weight in pounds from the DR stage. It reads a volts-per-pound calibration
 * from the DR master, averages ten voltage samples from the Z axis, and divides the mean by the
 * calibration. The prototype registers the step's GetOutputLbs as a double output, so later steps
 * read the stored weight. The factory and prototype pass the shared Dna2 handle along as in the
 * other DR steps.
 */
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dna2Components.DR
{
    public class ReadLoadCellLbsStep : IStep
    {
        public const string StepDescription = "DR - Read loadcell weight";

        private Dna2 _dna2;
        private bool _simulation;

        private NodeContainer DRZAxis;
        private NodeContainer DRMaster;

        /// <summary>
        /// Stays 0.0 until a non-simulated Execute finishes, and in simulation it is never changed.
        /// </summary>
        private double _loadcellLbs = 0.0;

        public ReadLoadCellLbsStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;

            _simulation = simulation;
        }

        public double GetOutputLbs()
        {
            return this._loadcellLbs;
        }

        /// <summary>
        /// Thread.Sleep blocks the calling thread for about five seconds in total (ten samples, 500
        /// ms apart), because nothing in this method is awaited.
        /// </summary>
        public async Task Execute()
        {
            if (!this._simulation)
            {
                this.InitializeNodes();

                var response = Dna2DLib.Utils.CheckForApiError(this.DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription,
                    "reading the DR loadcell volts/lb");

                float voltsPerPound = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                double adcSum = 0.0;
                for (int i = 0; i < 10; ++i)
                {
                    response = Dna2DLib.Utils.CheckForApiError(this.DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription,
                        "reading the DR Z axis kill switch value");

                    adcSum += response.ParameterByNameAsDecimal("Volts");

                    System.Threading.Thread.Sleep(500);
                }

                // Example: ten samples adding up to 12.5 V give a mean of 1.25 V; with 0.5 V/lb
                // the weight is 1.25 / 0.5 = 2.5 lb.
                adcSum /= 10.0;

                // Double division does not throw: a zero calibration gives an infinite result, or
                // NaN if the mean is also zero.
                this._loadcellLbs = adcSum / (double)voltsPerPound;
            }
        }

        /// <summary>
        /// Both services are checked before use, so a missing service fails the step with a named
        /// reason instead of failing later on a null reference.
        /// </summary>
        private void InitializeNodes()
        {
            this.DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);

            if (this.DRZAxis.DRZAxis == null)
            {
                throw new StepFailedException(StepDescription, "unable to obtain reference to DRZAxis service");
            }

            this.DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);

            if (this.DRMaster.DRStage == null)
            {
                throw new StepFailedException(StepDescription, "unable to obtain reference to DRStage service");
            }
        }
    }

    public class ReadLoadCellLbsStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        internal ReadLoadCellLbsStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        #region IStepFactoy Members

        public string Description => ReadLoadCellLbsStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new ReadLoadCellLbsStepPrototype(this._dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(ReadLoadCellLbsStepPrototype));

            var o = ser.Deserialize(dataStream) as ReadLoadCellLbsStepPrototype;

            o.Dna2 = this._dna2;

            return o;
        }

        #endregion IStepFactoy Members

        #region IStepPrototype Members
        public class ReadLoadCellLbsStepPrototype : IStepPrototype
        {
            #region IStepPrototype Members
            public override string ToString()
            {
                return ReadLoadCellLbsStep.StepDescription;
            }

            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; } = false;

            public ReadLoadCellLbsStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public ReadLoadCellLbsStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ReadLoadCellLbsStep(_dna2, Simulation);
                // Passes GetOutputLbs as a delegate, not as a value, so whoever reads the output
                // gets the weight from the most recent Execute, or 0.0 if none has run.
                visitor.DeclareDoubleOutput(step.GetOutputLbs, "Loadcell weight (lbs)", true);

                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(ReadLoadCellLbsStepPrototype));
                ser.Serialize(dataStream, this);
            }

            #endregion IStepPrototype Members
        }
        #endregion IStepPrototype Members
    }
}
