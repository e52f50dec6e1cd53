/*
 * Reads the DR load cell, converts the reading to pounds and compares it with an operator-supplied
 * test weight. The prototype holds the test weight and the simulation flag. Instantiate registers
 * the step's four getters as outputs so the framework can read the results after Execute fills
 * them. In hardware mode the step reads a voltage from the Z axis node and a volts-per-pound
 * factor from the DR master node. In simulation mode it computes values from the test weight
 * without touching any node.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.DR
{
    #region Step

    public class ReadLoadCellStep : IStep
    {
        public const string StepDescription = "DR - Read loadcell value";

        private Dna2 _dna2;
        private readonly double _testWeight = 0;
        /// <summary>
        /// All four result fields stay 0 until Execute runs, and each run overwrites all of them.
        /// </summary>
        private double _loadcellVolts = 0;
        private double _loadcellLbs = 0;
        private double _loadcellVoltsPerLb = 0;
        private double _loadcellError = 0;
        private bool _simulation;
        private NodeContainer DRMaster;
        private NodeContainer DRZAxis;

        public ReadLoadCellStep(Dna2 dna2, double testWeight, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _testWeight = testWeight;
        }

        public double GetOutputVolts() { return _loadcellVolts; }
        public double GetOutputLbs() { return _loadcellLbs; }
        public double GetOutputVoltsPerLb() { return _loadcellVoltsPerLb; }
        public double GetOutputLoadcellError() { return _loadcellError; }
        
        /// <summary>
        /// There is no await here, so the method runs synchronously on the caller's thread.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // CheckForApiError returns the response on success, and the voltage is taken from
                // its "Volts" parameter.
                Response response = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(),
                    StepDescription, "reading the DR Z axis kill switch value");
                _loadcellVolts = response.ParameterByNameAsDecimal("Volts");

                response = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(),
                                StepDescription, "reading the DR loadcell volts/lb");
                _loadcellVoltsPerLb = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                // Pounds are volts divided by the volts-per-pound factor. For example, 2.0 V at
                // 0.5 V/lb gives 4.0 lb, and against a 5.0 lb test weight the error is 1.0 lb. A
                // factor of 0 yields infinity or NaN under double arithmetic rather than an
                // exception.
                _loadcellLbs = _loadcellVolts / _loadcellVoltsPerLb;
                _loadcellError = Math.Abs(_testWeight - _loadcellLbs);
            }
            else
            { // simulate actual weight
                // A factor of 1 makes pounds equal volts. With a test weight of 10 the step
                // reports 10.3 V, 10.3 lb and an error of about 0.3.
                _loadcellVoltsPerLb = 1.0;
                _loadcellVolts = _testWeight + .3;
                _loadcellLbs = _loadcellVolts;
                _loadcellError = Math.Abs(_testWeight - _loadcellLbs);
            }
        }

        /// <summary>
        /// Resolves the Z axis and DR master nodes and fails the step if either required service is
        /// missing. It is called only on the hardware path.
        /// </summary>
        private void InitializeNodes()
        {
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
            if (DRZAxis.DRZAxis == null)
            {
                throw new StepFailedException(StepDescription, "unable to obtain reference to DRZAxis service");
            }

            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            if (DRMaster.DRStage== null)
            {
                throw new StepFailedException(StepDescription, "unable to obtain reference to DRStage service");
            }
        }
    }
    #endregion

    #region Step Factory

    /// <summary>
    /// Creates or reloads prototypes of the load cell step for the framework. Description returns
    /// the same text as ReadLoadCellStep.StepDescription.
    /// </summary>
    public class ReadLoadCellStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return "DR - Read loadcell value";
            }
        }

        internal ReadLoadCellStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadLoadCellStepPrototype(_dna2);
        }

        /// <summary>
        /// The Dna2 reference is not part of the XML, so it is reattached from the factory after
        /// deserializing.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ReadLoadCellStepPrototype));

            ReadLoadCellStepPrototype instance = serializer.Deserialize(dataStream) as ReadLoadCellStepPrototype;
            instance.Dna2 = _dna2;
            return instance;
        }

        public class ReadLoadCellStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            private bool _simulation = false;
            [StepInterfaces.Attributes.SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get => _simulation;
                set => _simulation = value;
            }

            private double _testWeight = 0;
            [DisplayName("TestWeight (lb)")]
            public double TestWeight
            {
                get { return _testWeight; }
                set { _testWeight = value; }
            }

            public override string ToString()
            {
                return ReadLoadCellStep.StepDescription;
            }

            public ReadLoadCellStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer runs this constructor before applying stored values, so a stream
            /// without a test weight element leaves it at 0.
            /// </summary>
            public ReadLoadCellStepPrototype()
            {
                this.TestWeight = 0;
            }

            /// <summary>
            /// The getters are passed as delegates rather than values. Each output therefore
            /// reflects its field at the moment it is read, not at the moment it is declared.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ReadLoadCellStep step = new ReadLoadCellStep(_dna2, TestWeight, Simulation);
                visitor.DeclareDoubleOutput(step.GetOutputVolts, "Loadcell Volts (v)", true);
                visitor.DeclareDoubleOutput(step.GetOutputLbs, "Loadcell Pounds (lb)", true);
                visitor.DeclareDoubleOutput(step.GetOutputLoadcellError, "Difference Between Weight Read and Actual Weight (lb)", true);
                visitor.DeclareDoubleOutput(step.GetOutputVoltsPerLb, "Adjusted Loadcell Volts/Pound (v/lbf)", true);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReadLoadCellStepPrototype));

                serializer.Serialize(dataStream, this);
            }
        }
    }
    #endregion
}
