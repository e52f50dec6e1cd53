/*
 * Resets a chosen hardware node on a Dna2 connection as a test step, with a prototype saved as XML
 * and a factory that supplies the shared Dna2 object. The factory passes its Dna2 into each
 * prototype, both when creating a new one and after deserializing, because that reference is not
 * part of the saved XML. Instantiate copies the node and simulation flag into a step. Execute
 * checks that the node is one of the resettable ones and resolves its services. Unless simulating,
 * it then sends a system reset with a fixed key, and in every case it waits one second.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using StepInterfaces;
using System.Xml.Serialization;
using StepInterfaces.Exceptions;
using System.Diagnostics.CodeAnalysis;
using StepInterfaces.Attributes;
using System.Threading.Tasks;

namespace Dna2Components.Motor
{
    public class ResetNodeStep : IStep
    {
        public const string StepDescription = "Misc - Reset Node";

        private Dna2 _dna2;

        private readonly NodeIds _nodeName;
        private readonly uint _resetKey = 0x48474645; // 'HGFE'
        private readonly bool _simulation;
        /// <summary>
        /// Built anew by InitializeNodes on each Execute; the service used for the reset comes from
        /// it.
        /// </summary>
        private NodeContainer Node;

        public ResetNodeStep(Dna2 dna2, NodeIds nodeName, bool simulation)
        {
            _dna2 = dna2;
            _nodeName = nodeName;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // This runs in simulation too, so an unsupported node or a missing service fails the
            // step even when no reset is sent.
            InitializeNodes();

            if (!_simulation)
                Node.GlobalSvc.SystemReset(_resetKey);
            // The one-second pause follows on both paths and blocks the calling thread; the method
            // has no await, so its task is complete when it returns.
            Thread.Sleep(1000);

            return;
        }

        private void InitializeNodes()
        {
            // Only these node ids are accepted; any other value throws before a NodeContainer is
            // built.
            if((_nodeName == NodeIds.XyStage)
                || (_nodeName == NodeIds.SpindleLinearStage)
                || (_nodeName == NodeIds.Spindle)
                || (_nodeName == NodeIds.MessengerReadHead)
                || (_nodeName == NodeIds.MessengerHead)
                || (_nodeName == NodeIds.MessengerFocus)
                || (_nodeName == NodeIds.MessengerLeft)
                || (_nodeName == NodeIds.MessengerRight)
                || (_nodeName == NodeIds.MessengerAggregate)
                || (_nodeName == NodeIds.TemperatureProbeCluster)
                || (_nodeName == NodeIds.DownLeftScanHead)
                || (_nodeName == NodeIds.DownRightScanHead)
                || (_nodeName == NodeIds.UpperLeftScanHead)
                || (_nodeName == NodeIds.UpperRightScanHead)
                || (_nodeName == NodeIds.BroadcastIfNodeIdIsUnknown))
            {
                this.Node = new NodeContainer(_dna2, _nodeName);

                // A node without this service cannot receive SystemReset, so the step fails here
                // rather than on the reset call.
                if(this.Node.GlobalSvc == null)
                    throw new StepFailedException(StepDescription, "GlobalSvc service not available on node " + _nodeName.ToString());
            }
            else
            {
                throw new StepFailedException(StepDescription, _nodeName.ToString() + " is not a resettable node");
            }
        }
    }

    public class ResetNodeStepFactory : IStepFactory
    {
        #region Constructors

        private Dna2 _dna2;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can build the factory and
        /// hand it the Dna2 instance every prototype needs.
        /// </summary>
        internal ResetNodeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Implementation of IStepFactory
        public string Description
        {
            get { return "Misc - Reset Node"; }
        }

        public IStepPrototype CreateNew()
        {
            return new ResetNodeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(ResetNodeStepPrototype));

            var deserializedStep = xmlSerializer.Deserialize(dataStream) as ResetNodeStepPrototype;
            // The Dna2 reference is not in the XML, so it is reattached here from the factory
            // before the prototype can build a step.
            deserializedStep.Dna2 = this._dna2;
            return deserializedStep;
        }


        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", MessageId = "Dna2Components.ReadPressureFromMemsPROMStepFactory.ReadPressureFromMemsPROMStepPrototype")]
        public class ResetNodeStepPrototype : IStepPrototype
        {
            #region Implementation of IStepPrototype

            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// The property is setter-only and internal, so XmlSerializer neither writes nor reads
            /// it; the factory sets it instead.
            /// </summary>
            internal Dna2 Dna2
            {
                set
                {
                    this._dna2 = value;
                }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Node to reset")]
            public NodeIds NodeName { get; set; }

            public override string ToString()
            {
                return "Misc - Reset Node";
            }

            /// <summary>
            /// Constructor to be used ONLY by ResetNodeStepFactory.CreateNew()
            /// </summary>
            /// <param name="dna2"></param>
            public ResetNodeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer uses this parameterless constructor, and the Dna2 constructor chains
            /// to it, so every prototype starts with MotionNode selected.
            /// </summary>
            public ResetNodeStepPrototype()
            {
                this.NodeName = NodeIds.MotionNode;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Settings are copied into the step at this point; later edits to the prototype do
                // not reach a step already built.
                var step = new ResetNodeStep(_dna2, NodeName, Simulation);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(ResetNodeStepPrototype));

                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion
    }
}
