using System;
using System.ComponentModel;
using System.IO;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.DG
{
    /// <summary>
    /// This Step sets a DG master service configuration item
    /// </summary>
    public class SetDgMasterConfigParameterStep : IStep
    {
        #region constants

        /// <summary>
        /// Also returned by the factory's Description and the prototype's ToString, and passed to
        /// every StepFailedException and API error check as the step's name.
        /// </summary>
        public const string StepDescription = "DG - Set DG Master service configuration parameter";

        #endregion

        #region fields

        private Dna2 _dna2;
        /// <summary>
        /// Copied from the prototype but never read; the config item is always set on the
        /// NODE_LOCAL_DG controller.
        /// </summary>
        private readonly NodeIds _nodeId;
        private readonly DGMasterConfigurationIds _configItem;
        private readonly double _configItemValue;
        private bool _simulation;
        
        private NodeContainer DGLocalController;

        #endregion

        #region constructors

        public SetDgMasterConfigParameterStep(Dna2 dna2, NodeIds nodeId, DGMasterConfigurationIds configItem, double configItemValue, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _configItem = configItem;
            _configItemValue = configItemValue;
            _simulation = simulation;
        }

        #endregion

        #region methods

        /// <summary>
        /// When simulating, nothing is sent to the instrument and the step completes at once.
        /// </summary>
        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();
                // The blocking API call runs on a worker thread so the caller's thread is not held
                // while the node answers.
                await Task.Run(() => SetDgMasterConfig());
            }
        }
        
        private void InitializeNodes()
        {
            // Built on each real run, so the node is resolved at execution time rather than when
            // the step is created.
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        /// <summary>
        /// Any API error is raised by CheckForApiError with a message naming the item and value,
        /// which stops the step.
        /// </summary>
        private void SetDgMasterConfig()
        {
            //Set configuration item via API
            Dna2DLib.Utils.CheckForApiError(
                DGLocalController.DGMaster.ConfigSet(_configItem, _configItemValue),
                StepDescription, "setting DG master service config item " + _configItem.ToString() + " to " + _configItemValue.ToString());
        }

        #endregion
    }

    /// <summary>
    /// Publicly visible factory class for creating DG Set DG Master Config Parameter Steps
    /// </summary>
    public class SetDgMasterConfigParameterStepFactory : IStepFactory
    {
        #region fields

        Dna2 _dna2;

        #endregion

        #region properties

        // Implement the IStepFactory.Description property to let the StepFactoryAggregateProvider know 
        // the a description of the Step builder.  this is the String that will appear in the Tools>Steps menu. 
        public string Description
        {
            get { return SetDgMasterConfigParameterStep.StepDescription; }
        }

        #endregion

        #region constructor

        // Make only internal so only friends (DeviceCombinations.Dna2Components) can create.
        internal SetDgMasterConfigParameterStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        #endregion

        #region methods

        // Implement | this method is used to construct steplets in the local context the system.
        public IStepPrototype CreateNew()
        {
            return new SetDgMasterConfigParameterStepPrototype(_dna2);
        }

        // Implement | this method is used to construct steplets from an external (cross-context) description file.
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer s = new XmlSerializer(typeof (SetDgMasterConfigParameterStepPrototype));

            // A stream holding another type makes the cast yield null, and the next line then
            // throws.
            SetDgMasterConfigParameterStepPrototype p = s.Deserialize(dataStream) as SetDgMasterConfigParameterStepPrototype;

            // Restore non-serialized members
            p.Dna2 = _dna2;

            return p;
        }

        #endregion

        #region nested types

        /// <summary>
        /// Prototype class for the Set DG Master service configuration parameterStep
        /// </summary>
        public class SetDgMasterConfigParameterStepPrototype : IStepPrototype
        {
            #region fields

            /// <summary>
            /// NonSerialized affects only binary serialization; XmlSerializer skips this field
            /// because it is private.
            /// </summary>
            [NonSerialized]
            Dna2 _dna2;

            bool _simulationFlag;

            #endregion

            #region properties

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region ProtocolStep members

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get => _simulationFlag; set => _simulationFlag = value; }

            [DisplayName("DG Node Hosting the Master Service")]
            public NodeIds NodeId { get; set; }

            [DisplayName("DG Master Service Configuration Item")]
            public DGMasterConfigurationIds ConfigItem { get; set; }

            [DisplayName("DG Master Service Configuration Item Value")]
            public double ConfigItemValue { get; set; }
            #endregion
            #endregion

            // can be shown in a dialog 
            public override string ToString()
            {
                return SetDgMasterConfigParameterStep.StepDescription;
            }

            #region ctors

            public SetDgMasterConfigParameterStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // Implement a constructor with No arguments so that Serializer can create an instance of this class.
            public SetDgMasterConfigParameterStepPrototype()
            {
                //Set default nodeid to unknown
                NodeId = NodeIds.Undefined;

                //Set default config item to 0
                ConfigItem = 0;

                //Set default value to 0
                ConfigItemValue = 0.0;
            }

            #endregion

            #region methods
            
            //This method is used to construct steps in the local context of the system.
            public IStep Instantiate(IInstantiationVisitor visitor)
            {

                SetDgMasterConfigParameterStep s = new SetDgMasterConfigParameterStep(_dna2, NodeId, ConfigItem, ConfigItemValue, Simulation);

                return s;
            }

            // Implement | this method is used to write a steplet in a form that can be given a
            // a construction method like CreateNew().
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer s = new XmlSerializer(typeof(SetDgMasterConfigParameterStepPrototype));
                s.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion
    }
}
