using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Motor
{
    /// <summary>
    /// Step that reads the logical position of one motor axis; only the DG stage axis is supported,
    /// and any other axis fails at execution.
    /// </summary>
    public class GetCurrentPositionStep : IStep
    {
        public GetCurrentPositionStep(Dna2 dna2, Dna2DLib.Axes axis,  bool simulation)
        {
            _dna2 = dna2;
            _axis = axis;
            _simulation = simulation;
            
        }
        /// <summary>
        /// Shown in the step list and used as the context text when an API error is reported.
        /// </summary>
        public const string StepDescription = "Motor - Get Current Position";  

        private Dna2 _dna2;
        private readonly Dna2DLib.Axes _axis;               
        /// <summary>
        /// Stays 0 when the step runs in simulation, so downstream steps read 0 rather than a real
        /// position.
        /// </summary>
        private int _currentPosition;
        private bool _simulation;
        private NodeContainer DGLocalController;

        /// <summary>
        /// Registered as the step output getter during instantiation; it returns whatever the last
        /// Execute stored.
        /// </summary>
        public int GetOutputCurrentPosition()
        {
            return _currentPosition;
        }

        /// <summary>
        /// Main step entry function. Called by dna engine.
        /// </summary>
        async public Task Execute()
        {                   
            // If simulation check box set in step editor
            if (_simulation)
            {
                
            }
            else
            {
                // Initialize child nodes
                InitializeNodes();
                // Initialize cancellationtokensource
                CancellationTokenSource cts = new CancellationTokenSource(60000);

                // read the axis current position
                switch (_axis)
                {
                    // An axis left at "none" is reported as a configuration failure of the step
                    // rather than a device error.
                    case Dna2DLib.Axes.none:
                        throw new StepFailedException("Parameter", "Axis undefined.");
                    case Dna2DLib.Axes.DGStage:                      
                        // CheckForApiError wraps the device call so that a failed response
                        // surfaces with this step's description attached.
                        Response responseDGStage = Dna2DLib.Utils.CheckForApiError(DGLocalController.Axis.CurrentLogicalPosition(),
                            StepDescription,"reading motor current logical position");
                        // The device reports the position as a decimal "StepCount"; the cast
                        // truncates any fraction, so 1234.9 becomes 1234.
                        _currentPosition = (int) responseDGStage.ParameterByNameAsDecimal("StepCount");
                        break; 
                    // Axes other than DG stage are valid enum values but have no read path here,
                    // so they fail as out of range.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// Initializes all of the Dna2 child nodes
        /// </summary>
        private void InitializeNodes()
        {
            // The node container is created on every execution instead of in the constructor, so a
            // step built at design time holds no device node until it runs.
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

    }
    public class GetCurrentPositionStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return GetCurrentPositionStep.StepDescription; }
        }

        internal GetCurrentPositionStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        /// <summary>
        /// Creates the step gui/properties screen with the default values
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new GetCurrentPositionStepPrototype(_dna2);
        }
        /// <summary>
        /// Recreates the Prototype gui with the values in the xmlfile
        /// </summary> 
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // Deserialization needs the parameterless constructor; the Dna2 handle is not part of
            // the XML and must be injected afterwards.
            XmlSerializer x = new XmlSerializer(typeof(GetCurrentPositionStepPrototype));
            var step = x.Deserialize(dataStream) as GetCurrentPositionStepPrototype;
            // Without this assignment the deserialized prototype would instantiate steps with a
            // null Dna2.
            step.Dna2 = _dna2; // inject dependency
            return step;
        }

        public class GetCurrentPositionStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public members, so this handle never reaches the saved
            /// file either way.
            /// </summary>
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }
            #region  Public Properties

            /// <summary>
            /// if set the step does not call Dna2.dll functions. It completes the step as a noop.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            /// <summary>
            /// Axis to query.
            /// </summary>
            [DisplayName("Axis To Query")]
            public Dna2DLib.Axes Axis { get; set; }
            

            #endregion


            public override string ToString()
            {
                return GetCurrentPositionStep.StepDescription;
            }

            /// <summary>
            /// Constructor called from factory
            /// </summary> 
            public GetCurrentPositionStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }
            /// <summary>Parameter-less constructor required for xml deserialization
            /// </summary>
            public GetCurrentPositionStepPrototype()
            {
                
            }
            /// <summary>
            /// Instantiates the step with the properties that have been configured in the GUI.
            /// </summary>
            /// <param name="visitor">Object that is passed to each step to access shared resources.</param>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                GetCurrentPositionStep step;
                step = new GetCurrentPositionStep(_dna2, Axis, Simulation);
                // The output getter is bound as a delegate, so later readers see the value from
                // the most recent Execute, not the value at instantiation.
                visitor.DeclareIntOutput(step.GetOutputCurrentPosition, "Current Position (steps)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // The serializer type must match the one used in Deserialize, or saved steps will
                // not reload.
                XmlSerializer x = new XmlSerializer(typeof(GetCurrentPositionStepPrototype));
                x.Serialize(dataStream, this);
            }
        }

    }
}
