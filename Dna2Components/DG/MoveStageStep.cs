/*
 * Moves the DG stage so a chosen chip sits under either the DG head or the heat staker, after
 * checking that both are raised. The prototype holds the editable settings and is saved and loaded
 * as XML by the factory. The Dna2 handle is not part of the XML, so the factory reattaches it
 * after loading and the prototype passes it to each step it builds. Execute looks up the
 * controller services, reads the positions and chip width, then issues one absolute move.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;

using Dna2DLib;
using System.ComponentModel.Composition;

namespace Dna2Components.DG
{
    public class MoveStageStep : IStep
    {
        /// <summary>
        /// Shared by the step, factory and prototype as the display text, and passed as the context
        /// of every StepFailedException.
        /// </summary>
        public const string StepDescription = "DG - Move the stage to the specified position";

        private Dna2 _dna2;
        private readonly HeadType _head;
        private readonly ChipPosition _chipPosition;
        private bool _simulation;

        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;


        public MoveStageStep(Dna2 dna2, HeadType head, ChipPosition chipPosition, bool simulation)
        {
            _dna2 = dna2;
            _head = head;
            _chipPosition = chipPosition;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // In simulation Execute finishes at once, without touching hardware or running any of
            // the checks.
            if (_simulation) { }
            else
            {
                // Must run first: it fills the two node containers read below and throws if any
                // needed service is missing.
                InitializeNodes();

                Response r = Utils.CheckForApiError(DGLocalController.DGLocalController.GetDGHeadPosition(), StepDescription, "getting the DG head position");
                HeadPosition_e state = (HeadPosition_e)r.ParameterByNameAsValue("state").uint16;
                // Both the DG head and the heat staker must report POS_UP whichever head was
                // chosen; any other state fails the step before a move is sent.
                if (state != HeadPosition_e.POS_UP)
                {
                    throw new StepFailedException(StepDescription, "The stage cannot be safely moved if the DG head is not in the up position");
                }

                r = Utils.CheckForApiError(DGLocalController.DGLocalController.GetDGHeatStakerPosition(), StepDescription, "getting the DG heat staker position");
                state = (HeadPosition_e)r.ParameterByNameAsValue("state").uint16;
                if (state != HeadPosition_e.POS_UP)
                {
                    throw new StepFailedException(StepDescription, "the stage cannot be safely moved if the heat staker is not in the up position");
                }

                r = Utils.CheckForApiError(DGLocalController.DGMaster.DGHeadPositionMilliMeters(), StepDescription, "getting DG Head position");
                decimal dgHeadPos = (decimal)r.ParameterByNameAsDecimal("DGHeadPositionMilliMeters");

                r = Utils.CheckForApiError(DGLocalController.DGMaster.HeatStakerPositionMilliMeters(), StepDescription, "getting heat staker position");
                decimal stakerHeatPos = (decimal)r.ParameterByNameAsDecimal("HeatStakerPositionMilliMeters");

                r = Utils.CheckForApiError(DGLocalController.DGMaster.ChipWidth(), StepDescription, "getting chip width");
                decimal chipWidth = (decimal)r.ParameterByNameAsDecimal("ChipWidth");

                // Only the chosen head's position is used; the other reading is still fetched and
                // discarded.
                decimal headPos = _head == HeadType.HEAT_STAKER ? stakerHeatPos : dgHeadPos;
                // The target is the head position plus the chip's enum integer times the chip
                // width. For example, a head at 120.5, a width of 20 and a ChipPosition whose
                // value is 2 give 120.5 + 40 = 160.5. The sum stays decimal until the final cast
                // to double for MoveAbsolute.
                var pos = (double)(headPos + (int)_chipPosition * chipWidth);
                // The source cancels its token after 60000 ms, which bounds the move at 60
                // seconds.
                var cancelSource = new CancellationTokenSource(60000);
                DG_Utils.MoveAbsolute(DGLocalController.Axis, pos, cancelSource.Token, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, DGLocalController.DGMaster, _dna2);
                return;
            }
        }

        private void InitializeNodes()
        {
            // New containers are built on every call, so each Execute sees the current services of
            // both nodes.
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);

            // Each check throws StepFailedException naming the first missing service, so Execute
            // never dereferences a null service.
            if (DGLocalController.DGLocalController == null) throw new StepFailedException(StepDescription, "DGLocalController service not available");
            if (DGLocalController.DGMaster == null) throw new StepFailedException(StepDescription, "DGMaster service not available");
            if (DGLocalController.Axis == null) throw new StepFailedException(StepDescription, "Axis service not available");
            if (DGFluidicsController.DGFluidicsController == null) throw new StepFailedException(StepDescription, "DGFluidicsController service not available");
        }
    }

    public class MoveStageStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return MoveStageStep.StepDescription;
            }
        }

        internal MoveStageStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new MoveStageStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // XmlSerializer handles only public read/write members, so only Simulation, Head and
            // ChipPosition are restored. It needs the public parameterless constructor.
            XmlSerializer ser = new XmlSerializer(typeof(MoveStageStepPrototype));
            MoveStageStepPrototype msp = ser.Deserialize(dataStream) as MoveStageStepPrototype;
            // The Dna2 handle is not in the XML, so it is reattached here before the prototype can
            // instantiate a working step.
            msp.Dna2 = _dna2;
            return msp;
        }

        public class MoveStageStepPrototype : IStepPrototype
        {
            [System.NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [System.ComponentModel.DisplayName("Head to move stage under")]
            public HeadType Head { get; set; }

            [System.ComponentModel.DisplayName("Which chip to position under the head")]
            public ChipPosition ChipPosition { get; set; }

            public override string ToString()
            {
                return MoveStageStep.StepDescription;
            }

            public MoveStageStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public MoveStageStepPrototype()
            {
                // These are the defaults for a new prototype; XML deserialization runs this
                // constructor and then overwrites them with the saved values.
                Head = HeadType.DG;
                ChipPosition = ChipPosition.CHIP1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Copies the current settings into the step's own fields, so later edits to the
                // prototype leave steps already built unchanged.
                IStep step = new MoveStageStep(_dna2, Head, ChipPosition, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(MoveStageStepPrototype));
                ser.Serialize(dataStream, this);
                return;
            }
        }
    }
}
