/*
 * Defines a step that moves one motor axis by a signed distance within a timeout, with its factory
 * and an XML-serializable prototype. The prototype stores the axis, distance, timeout and
 * simulation flag, and Instantiate copies them into a MoveMotorStep that shares the factory's Dna2
 * handle. Execute creates only the node containers the chosen axis needs and checks that the axis
 * service exists. It then reverses the base direction for negative distances, converts the
 * distance to microsteps, calls MotorUtils.MoveAxis and fails unless the axis reports AxisSettled.
 * The DG stage path also regulates pressure, confirms the head and heatstaker are up, and stops
 * coarse regulation once the move ends.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Dna2Components.DG;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Motor
{
    #region Step Definition

    /// <summary>
    ///     Move an axis by a given distance within a timeout
    /// </summary>
    public class MoveMotorStep : IStep
    {
        /// <summary>
        /// Also returned by the factory's Description and the prototype's ToString, so all three
        /// show the same text.
        /// </summary>
        public const string StepDescription = "Motor - Move Motor";

        #region Private Data Members

        /// <summary>
        /// The shared instrument handle taken from the factory; every node container in this step
        /// is built from it.
        /// </summary>
        private Dna2 _dna2;
        private readonly Axes _axis;
        private readonly double _distance;
        /// <summary>
        /// Passed unchanged to MotorUtils.MoveAxis. The prototype labels it milliseconds and
        /// defaults it to 60000, which fits in a ushort (maximum 65535).
        /// </summary>
        private readonly ushort _timeout;
        bool _simulation;
        #endregion

        /// <summary>
        /// InitializeNodes fills only the containers the current axis needs. DGLocalController and
        /// DGFluidicsController are set only for Axes.DGStage, while Axis serves every other case.
        /// </summary>
        NodeContainer DGLocalController;
        NodeContainer DGFluidicsController;
        NodeContainer Axis;

        #region Construction

        /// <summary>
        ///     Initialize the motor move step with values
        /// </summary>
        public MoveMotorStep(Dna2 dna2, Axes axis, double distance, ushort timeout, bool simulation)
        {
            _dna2 = dna2;
            _axis = axis;
            _distance = distance;
            _timeout = timeout;
            _simulation = simulation;
        }
        #endregion

        #region IStep member

        /// <summary>
        /// Failures surface as StepFailedException. An axis with no case here, including Axes.None,
        /// reaches the default branch and throws ArgumentOutOfRangeException.
        /// </summary>
        public async Task Execute()
    {
            // Must come before the switch, because each case null-checks and moves the containers
            // created here. For Axes.None no container is created, which does no harm because that
            // value goes straight to the default branch.
            InitializeNodes(_axis);

            switch (_axis)
            {
                case Axes.DGStage:
                    // All three services are checked before anything starts, so a missing service
                    // fails the step without touching pressure, the head or the stage.
                    if (DGFluidicsController.DGFluidicsController == null)
                    {
                        throw new StepFailedException(StepDescription, "DGLocalController service not available");
                    }
                    if (DGLocalController.DGLocalController == null)
                    {
                        throw new StepFailedException(StepDescription, "DGLocalController service not available");
                    }
                    if (DGLocalController.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DG stage Axis service not available");
                    }

                    // Cancels the pressure regulation wait after 60000 ms, so the regulation call
                    // cannot hold this step longer than that.
                    var tokenSource = new CancellationTokenSource(60000);
                    // Awaited, so regulation finishes before the head and heatstaker are moved and
                    // checked.
                    await DG_Utils.RegulatePressure(tokenSource.Token, DGFluidicsController.DGFluidicsController, _dna2);

                    // Both moves run even if the first one fails, because both results are stored
                    // before the combined check below.
                    var swing = DG_Utils.DGHeadMoveAndCheck(HeadPosition_e.POS_UP, 3000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);
                    var heatstaker = DG_Utils.HeatstakerMoveAndCheck(HeadPosition_e.POS_UP, 3000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);
                    // Coarse regulation is stopped before throwing, so a failed head or heatstaker
                    // check does not leave it running.
                    if (!swing || !heatstaker)
                    {
                        DGFluidicsController.DGFluidicsController.StopCoarseRegulation();
                        throw new StepFailedException(StepDescription, "Head position check failed");
                    }

                    // direction is declared in this case section, but the whole switch block is
                    // one scope, so the later cases assign it without declaring it again.
                    var direction = MotorUtils.Direction(_axis);
                    // Example: if MotorUtils.Direction returns 1 and _distance is -2.5, direction
                    // becomes 0; a base value other than 1 becomes 1. A distance of 0 or more
                    // keeps the base direction.
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    // Declared outside the try so the result is still in scope after the finally
                    // block has run.
                    AxisEvents eventStatic;
                    try
                    {
                        // The DG stage is driven through the DG local controller's axis, under
                        // that controller's node id.
                        eventStatic = MotorUtils.MoveAxis(NodeIds.DGLocalController, DGLocalController.Axis, direction,
                            MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    }
                    finally
                    {
                        // Coarse regulation is stopped only after MoveAxis has returned or thrown,
                        // and before the result is checked, so a failed move still stops it.
                        DGFluidicsController.DGFluidicsController.StopCoarseRegulation();
                    }
                    // Any event other than AxisSettled fails the step, and the event's name is put
                    // in the message.
                    if (eventStatic != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventStatic.ToString());
                    }
                    break;

                // From here on, each case follows the same pattern with its own node id: check the
                // axis service, set direction from the sign of the distance, move, and require
                // AxisSettled.
                case Axes.TCLid:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "TC lid Axis service not available");
                    }

                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    // The TC lid axis belongs to the TC local controller node, so that
                    // controller's id is passed here.
                    var eventTc = MotorUtils.MoveAxis(NodeIds.TCLocalController, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventTc != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventTc.ToString());
                    }
                    break;
                case Axes.TCEjector:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Axis service not available");
                    }

                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    // The ejector has its own node id, unlike the lid, which goes through the TC
                    // local controller.
                    var eventPwr = MotorUtils.MoveAxis(NodeIds.TCEjector, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventPwr != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventPwr.ToString());
                    }
                    break;
                case Axes.DeviceResuspensionX:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DR X Axis service not available");
                    }

                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    // The device resuspension axes map to the AxisX, AxisY and AxisZ node ids, the
                    // same ids InitializeNodes used to build the container.
                    var eventDrx = MotorUtils.MoveAxis(NodeIds.AxisX, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventDrx != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventDrx.ToString());
                    }
                    break;
                case Axes.DeviceResuspensionY:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DR Y Axis service not available");
                    }
                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    var eventDry = MotorUtils.MoveAxis(NodeIds.AxisY, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventDry != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventDry.ToString());
                    }
                    break;
                case Axes.DeviceResuspensionZ:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DR Z Axis service not available");
                    }

                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    var eventDrz = MotorUtils.MoveAxis(NodeIds.AxisZ, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventDrz != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventDrz.ToString());
                    }
                    break;

                case Axes.PistonPump1:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");
                    }
                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    // The prototype labels the distance as mm or ul. Converting it to microsteps
                    // for each axis is left to MotorUtils.MmToMicroSteps.
                    var eventPiston1 = MotorUtils.MoveAxis(NodeIds.PistonPump1, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventPiston1 != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventPiston1.ToString());
                    }
                    break;

                case Axes.PistonPump2:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Piston Pump 2 Axis service not available");
                    }
                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    var eventPiston2 = MotorUtils.MoveAxis(NodeIds.PistonPump2, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventPiston2 != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventPiston2.ToString());
                    }
                    break;

                case Axes.HandlerX:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler X Axis service not available");
                    }
                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    // The handler axes use their own node ids, matching the containers built for
                    // them in InitializeNodes.
                    var eventHx = MotorUtils.MoveAxis(NodeIds.HandlerXAxis, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventHx != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventHx.ToString());
                    }
                    break;

                case Axes.HandlerY:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler Y Axis service not available");
                    }
                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    var eventHy = MotorUtils.MoveAxis(NodeIds.HandlerYAxis, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventHy != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventHy.ToString());
                    }
                    break;

                case Axes.HandlerZ:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler Z Axis service not available");
                    }
                    direction = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                        direction = direction == 1 ? (byte)0 : (byte)1; // reverse direction
                    }

                    var eventHz = MotorUtils.MoveAxis(NodeIds.HandlerZAxis, Axis.Axis, direction,
                        MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    if (eventHz != AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription,
                            "move axis failed with error:  " + eventHz.ToString());
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }


        }

        /// <summary>
        /// Maps each axis to the node id its container wraps. The DG stage also gets its fluidics
        /// controller, needed for pressure regulation and the head checks. Axes.None and unlisted
        /// values create nothing and leave the fields as they were.
        /// </summary>
        private void InitializeNodes(Axes axis)
        {
            switch (axis)
            {
                case Axes.DGStage:
                    DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
                    DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
                    Axis = new NodeContainer(_dna2, NodeIds.DGLocalController);
                    break;
                case Axes.DeviceResuspensionX:
                    Axis = new NodeContainer(_dna2, NodeIds.AxisX);
                    break;
                case Axes.DeviceResuspensionY:
                    Axis = new NodeContainer(_dna2, NodeIds.AxisY);
                    break;
                case Axes.DeviceResuspensionZ:
                    Axis = new NodeContainer(_dna2, NodeIds.AxisZ);
                    break;
                case Axes.HandlerX:
                    Axis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
                    break;
                case Axes.HandlerY:
                    Axis = new NodeContainer(_dna2, NodeIds.HandlerYAxis);
                    break;
                case Axes.HandlerZ:
                    Axis = new NodeContainer(_dna2, NodeIds.HandlerZAxis);
                    break;
                case Axes.PistonPump1:
                    Axis = new NodeContainer(_dna2, NodeIds.PistonPump1);
                    break;
                case Axes.PistonPump2:
                    Axis = new NodeContainer(_dna2, NodeIds.PistonPump2);
                    break;
                case Axes.TCEjector:
                    Axis = new NodeContainer(_dna2, NodeIds.TCEjector);
                    break;
                case Axes.TCLid:
                    // The TC lid is reached through the TC local controller node, matching the id
                    // passed to MoveAxis in Execute.
                    Axis = new NodeContainer(_dna2, NodeIds.TCLocalController);
                    break;
            }
        }

        #endregion

    }

    #endregion

    /// <summary>
    ///     Factory class for the MoveMotor Step
    /// </summary>
    public class MoveMotorStepFactory : IStepFactory
{

        #region Fields

        private Dna2 _dna2;

        #endregion

        /// <summary>
        /// Internal, so only code in this assembly can create the factory and supply the Dna2
        /// handle.
        /// </summary>
        internal MoveMotorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        #region IStepFactory Members

        /// <summary>
        ///     Returns the description for the MoveMotor step.
        /// </summary>
        public string Description
        {
            get { return MoveMotorStep.StepDescription; }
        }

        /// <summary>
        ///     Creates a new default (un-initialized) MoveMotor step prototype
        /// </summary>
        public IStepPrototype CreateNew()
        {
            // The new prototype starts with the defaults from its parameterless constructor, plus
            // this factory's Dna2 handle.
            return new MoveMotorStepPrototype(_dna2);
        }


        /// <summary>
        /// XmlSerializer cannot restore the private Dna2 handle, so the factory sets it after
        /// reading, before the prototype is used.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MoveMotorStepPrototype));
            var parms = serializer.Deserialize(dataStream) as MoveMotorStepPrototype;
            parms.Dna2 = _dna2;
            return parms;
        }

        #endregion

        #region Inner Classes

        /// <summary>
        ///     Concrete prototype class for the MoveMotor step
        /// </summary>
        public class MoveMotorStepPrototype : IStepPrototype
        {
            #region Fields

            /// <summary>
            /// Left out of the XML because XmlSerializer writes only public read/write members; the
            /// factory's Deserialize puts it back.
            /// </summary>
            [NonSerialized] Dna2 _dna2;

            #endregion



            #region Properties

            /// <summary>
            /// Set-only and internal, so only this assembly can inject the handle, and
            /// XmlSerializer skips it.
            /// </summary>
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Axis To Move")]
            public Axes Axis { get; set; }

            /// <summary>
            /// Its sign picks the motor direction in Execute, and MotorUtils.MmToMicroSteps
            /// converts it for the chosen axis.
            /// </summary>
            [DisplayName("Distance to Move (mm or ul)")]
            public double Distance { get; set; }

            /// <summary>
            /// Being a ushort, the value is capped at 65535.
            /// </summary>
            [DisplayName("Timeout (msec)")]
            public ushort Timeout { get; set; }

            #endregion

            public override string ToString()
            {
                return MoveMotorStep.StepDescription;
            }
            #region Construction

          public MoveMotorStepPrototype(Dna2 dna2) : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// The Dna2 constructor also runs this through this(), so both paths start at
            /// Axes.None, distance 0 and a 60000 timeout. A step instantiated with Axes.None throws
            /// when executed.
            /// </summary>
            public MoveMotorStepPrototype()
            {
                this.Axis = Axes.None;
                this.Distance = 0;
                this.Timeout = 60000;
            }
            #endregion

            #region IStepPrototype Members

            /// <summary>
            ///     Creates a new MoveMotor step instance
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The visitor is not used. The current property values are copied into a new step,
                // so later edits to this prototype do not change a step already created.
                var newStep = new MoveMotorStep(_dna2, Axis, Distance, Timeout, Simulation);

                return newStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes Simulation, Axis, Distance and Timeout as XML, in the shape the factory's
                // Deserialize reads back.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MoveMotorStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion
    }
}
