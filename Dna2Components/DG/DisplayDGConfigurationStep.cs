/*
 * Shows the current DG configuration values to the operator in a text dialog. The factory creates
 * a prototype or loads one from XML and reattaches the shared Dna2 instance. The prototype's
 * Instantiate declares eleven double inputs through the visitor and passes them, with its
 * Simulation flag, into the step. Execute creates a NodeContainer for the DG local controller,
 * then reads each input once, adds one labelled line per value, and blocks in a modal dialog until
 * the operator closes it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;


namespace Dna2Components.DG
{

    public class DisplayDGConfigurationStep : IStep
    {
        /// <summary>
        /// Used both as the factory's Description and as the prototype's ToString, so the editor
        /// and the step list show the same name.
        /// </summary>
        public const String StepDescription = "DG - Display configuration";

        private Dna2 _dna2;
        /// <summary>
        /// Each input source is read only when Execute runs, so the dialog shows the values the
        /// sources hold at that moment, not at construction.
        /// </summary>
        private IInputSource<Double> _dripTime;
        private IInputSource<Double> _wettingTime;
        private IInputSource<Double> _ventingTime;
        private IInputSource<Double> _generationTime;
        private IInputSource<Double> _heatStakerTime;
        private IInputSource<Double> _heatStakerSetpoint;
        private IInputSource<Double> _heaterKp;
        private IInputSource<Double> _heaterKi;
        private IInputSource<Double> _heaterKd;
        private IInputSource<Double> _vacuumCurveM;
        private IInputSource<Double> _vacuumCurveB;
        private bool _simulation;

        private NodeContainer DGLocalController;

        public DisplayDGConfigurationStep(Dna2 dna2,
                                          IInputSource<Double> dripTime,
                                          IInputSource<Double> wettingTime,
                                          IInputSource<Double> ventingTime,
                                          IInputSource<Double> generationTime,
                                          IInputSource<Double> heatStakerTime,
                                          IInputSource<Double> heatStakerSetpoint,
                                          IInputSource<Double> heaterKp,
                                          IInputSource<Double> heaterKi,
                                          IInputSource<Double> heaterKd,
                                          IInputSource<Double> vacuumCurveM,
                                          IInputSource<Double> vacuumCurveB,
                                          bool simulation)
        {
            _dna2 = dna2;
            _dripTime = dripTime;
            _wettingTime = wettingTime;
            _ventingTime = ventingTime;
            _generationTime = generationTime;
            _heatStakerTime = heatStakerTime;
            _heatStakerSetpoint = heatStakerSetpoint;
            _heaterKp = heaterKp;
            _heaterKi = heaterKi;
            _heaterKd = heaterKd;
            _vacuumCurveM = vacuumCurveM;
            _vacuumCurveB = vacuumCurveB;
            _simulation = simulation;
        }

        /// <summary>
        /// Contains no await and returns an already completed task, so the caller is held until
        /// ShowDialog returns.
        /// </summary>
        public Task Execute()
        {
            InitializeNodes();

            GenericTextDisplay display = new GenericTextDisplay();
            // Every line ends in a newline, so the dialog lists one value per line in this fixed
            // order.
            display.AddText("DG Drip Time = " + _dripTime.Get().ToString() + " ms\n");
            display.AddText("DG Wetting Time = " + _wettingTime.Get().ToString() + " ms\n");
            display.AddText("DG Venting Time = " + _ventingTime.Get().ToString() + " ms\n");
            display.AddText("DG Generation Time = " + _generationTime.Get().ToString() + " mm\n");
            display.AddText("Heat Staker Time = " + _heatStakerTime.Get().ToString() + " ms\n");
            display.AddText("Heat Staker Setpoint = " + _heatStakerSetpoint.Get().ToString() + " C\n");
            display.AddText("Heater Kp = " + _heaterKp.Get().ToString() + "\n");
            display.AddText("Heater Ki = " + _heaterKi.Get().ToString() + "\n");
            display.AddText("Heater Kd = " + _heaterKd.Get().ToString() + "\n");
            display.AddText("Vacuum Curve M = " + _vacuumCurveM.Get().ToString() + " psi/deg C\n");
            display.AddText("Vacuum Curve B = " + _vacuumCurveB.Get().ToString() + " psi\n");
            display.ShowDialog();
            // Task.FromResult with a null object produces a finished Task.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }


    }
    
    public class DisplayDGConfigurationStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return DisplayDGConfigurationStep.StepDescription; }
        }

        internal DisplayDGConfigurationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new DisplayDGConfigurationStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // A new XmlSerializer is built for the prototype type on each call; malformed or
            // mismatched XML makes Deserialize throw InvalidOperationException.
            XmlSerializer xs = new XmlSerializer(typeof(DisplayDGConfigurationStepPrototype));
            DisplayDGConfigurationStepPrototype step = xs.Deserialize(dataStream) as DisplayDGConfigurationStepPrototype;
            // XmlSerializer handles only public members, so the private Dna2 reference is never
            // stored in the file and must be set again after every load.
            step.Dna2 = _dna2;
            return step;
        }

        public class DisplayDGConfigurationStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Private, so XmlSerializer neither writes nor reads it; it is filled by the
            /// constructor or by the factory after deserializing.
            /// </summary>
            [NonSerialized] private Dna2 _dna2;

            /// <summary>
            /// Set-only and internal, so only this assembly's factory can attach the Dna2 instance
            /// and XmlSerializer ignores the property.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString() { return DisplayDGConfigurationStep.StepDescription; }

            /// <summary>
            /// Chains to the parameterless constructor first, so any defaults placed there also
            /// apply to new prototypes.
            /// </summary>
            public DisplayDGConfigurationStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer requires a public parameterless constructor to create the object
            /// before it fills in stored properties.
            /// </summary>
            public DisplayDGConfigurationStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The inputs are matched to constructor parameters by position. Swapping two
                // DeclareDoubleInput calls would show one value under the other's label without
                // any error.
                DisplayDGConfigurationStep step = new DisplayDGConfigurationStep(_dna2,
                                                                                 visitor.DeclareDoubleInput("DG Drip Time (ms)"),
                                                                                 visitor.DeclareDoubleInput("DG WettingTime (ms)"),
                                                                                 visitor.DeclareDoubleInput("DG Venting time (ms)"),
                                                                                 visitor.DeclareDoubleInput("DG Generation Time (ms)"),
                                                                                 visitor.DeclareDoubleInput("Heat Staker Time (ms)"),
                                                                                 visitor.DeclareDoubleInput("Heat Staker Setpoint (C)"),
                                                                                 visitor.DeclareDoubleInput("Heater Kp"),
                                                                                 visitor.DeclareDoubleInput("Heater Ki"),
                                                                                 visitor.DeclareDoubleInput("Heater Kd"),
                                                                                 visitor.DeclareDoubleInput("Vacuum Curve M"),
                                                                                 visitor.DeclareDoubleInput("Vacuum Curve B"),
                                                                                 Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(DisplayDGConfigurationStepPrototype));
                // Only public read-write properties are written, which here means the Simulation
                // flag.
                xs.Serialize(dataStream, this);
            }

        }
    }

}
