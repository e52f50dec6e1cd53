/*
 * Homes one selected motor axis as a runnable step. The constructor only stores the axis, timeout
 * and shared Dna2 handle; each Execute call first builds the node containers for that axis in
 * InitializeNodes, then runs the matching case. Every case checks that the needed axis service
 * exists, homes it through MotorUtils.HomeAxis, and throws StepFailedException unless the result
 * is AxisEvents.AxisHomed. The DG motor is the only case with extra work: it regulates pressure
 * and raises the head and heatstaker before homing, then stops coarse regulation afterwards.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2Components.DG;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using DotNet.Utils;

namespace Dna2Components.Motor
{
    public class HomeMotorStep : StepInterfaces.IStep
    {
        public const string StepDescription = "Motor - Home Motor";
        /// <summary>
        /// Node container used by every single-axis case; it stays null until InitializeNodes runs,
        /// and for DGMotor it is never assigned.
        /// </summary>
        private NodeContainer Axis;
        /// <summary>
        /// Used only for DGMotor, together with DGFluidicsController; both are left null for every
        /// other axis.
        /// </summary>
        private NodeContainer DGLocalController;

        private Dna2 _dna2;
        private readonly Axes _axis;
        /// <summary>
        /// Passed unchanged to MotorUtils.HomeAxis for every axis; it is separate from the fixed
        /// 60000 limit used for pressure regulation.
        /// </summary>
        private readonly uint _timeout;
        private readonly bool _simulation;

        private NodeContainer DGFluidicsController;

        /// <summary>
        /// Only stores its arguments; no node container is created until Execute runs.
        /// </summary>
        public HomeMotorStep(Dna2 dna2, Axes axis, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _axis = axis;
            _timeout = timeout;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // A new token source is made on each run and is used only by
            // DG_Utils.RegulatePressure, so only the DG case is bound by this 60000 limit.
            var homingTimeout = new CancellationTokenSource(60000);

            // Must run before the switch, because each case reads the containers that this call
            // assigns for the current axis.
            InitializeNodes();

            switch (_axis)
            {
                // InitializeNodes assigns nothing for Undefined, so the step throws before any
                // container is read. This is the default axis of a new prototype.
                case Axes.Undefined:
                    throw new StepFailedException("Parameter", "Axis undefined.");

                // DG order: check all three services, regulate pressure, raise the head and
                // heatstaker, home the stage axis, stop coarse regulation, and only then judge the
                // homing result.
                case Axes.DGMotor:
                    if (DGFluidicsController.DGFluidicsController == null)
                    {
                        throw new StepFailedException(StepDescription,
                            "DGFluidicsController service not available");
                    }

                    if (DGLocalController.DGLocalController == null)
                    {
                        throw new StepFailedException(StepDescription, "DGLocalController serivce not available");
                    }

                    if (DGLocalController.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DG stage Axis service not available");
                    }

                    // Awaited before any head movement, so the head and heatstaker are moved only
                    // after RegulatePressure has returned.
                    await DG_Utils.RegulatePressure(homingTimeout.Token, DGFluidicsController.DGFluidicsController, _dna2);

                    // Both head checks run even if the first one fails, so the heatstaker is
                    // always commanded to POS_UP as well. Each check is given 3000 as its limit.
                    bool pos = DG_Utils.DGHeadMoveAndCheck(HeadPosition_e.POS_UP, 3000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);
                    bool stake = DG_Utils.HeatstakerMoveAndCheck(HeadPosition_e.POS_UP, 3000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);

                    if (!pos || !stake)
                    {
                        throw new StepFailedException(StepDescription,"Head position check failed");
                    }

                    // Uses the Axis exposed by the DG local controller container, not the shared
                    // Axis field, which is null for this case.
                    var hx = MotorUtils.HomeAxis(NodeIds.DGLocalController, DGLocalController.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    // Called before the result check, so coarse regulation is stopped even when
                    // homing returns an event other than AxisHomed.
                    DGFluidicsController.DGFluidicsController.StopCoarseRegulation();

                    // Only AxisEvents.AxisHomed counts as success. Any other event is put into the
                    // failure message.
                    if (hx != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + hx);
                    }
                    break;

                // From here on, each case uses the same pattern on the shared Axis field. The
                // NodeIds value passed to HomeAxis matches the one InitializeNodes used to build
                // that container.
                case Axes.TCLidMotor:

                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "TC lid Axis service not available");
                    }

                    var ha = MotorUtils.HomeAxis(NodeIds.TCLocalController, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (ha != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + ha);
                    }
                    break;

                case Axes.HandlerMaster:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "HandlerMasterSvc service not available");
                    }

                    // Both this call and InitializeNodes use NodeIds.Undefined for the handler
                    // master, so a change to one has to be made in the other as well.
                    var hm = MotorUtils.HomeAxis(NodeIds.Undefined, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (hm != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + hm);
                    }
                    break;

                case Axes.PistonPump1:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");
                    }

                    var pp1 = MotorUtils.HomeAxis(NodeIds.PistonPump1, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (pp1 != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + pp1);
                    }
                    break;

                case Axes.PistonPump2:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Piston Pump 2 Axis service not available");
                    }

                    var pp2 = MotorUtils.HomeAxis(NodeIds.PistonPump2, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (pp2 != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + pp2);
                    }
                    break;

                case Axes.DriveRotateX:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DR X Axis service not available");
                    }

                    var drx = MotorUtils.HomeAxis(NodeIds.AxisX, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (drx != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + drx);
                    }
                    break;
                case Axes.DriveRotateY:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DR Y Axis service not available");
                    }

                    var dry = MotorUtils.HomeAxis(NodeIds.AxisY, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (dry != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + dry);
                    }
                    break;
                case Axes.DriveRotateZ:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "DR Z Axis service not available");
                    }

                    var drz = MotorUtils.HomeAxis(NodeIds.AxisZ, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (drz != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + drz);
                    }
                    break;

                case Axes.HandlerX:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler X Axis service not available");
                    }

                    var hx_ = MotorUtils.HomeAxis(NodeIds.HandlerXAxis, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (hx_ != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + hx_);
                    }
                    break;
                case Axes.HandlerY:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler Y Axis service not available");
                    }

                    var hy = MotorUtils.HomeAxis(NodeIds.HandlerYAxis, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (hy != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + hy);
                    }
                    break;
                case Axes.HandlerZ:
                    if (Axis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler Z Axis service not available");
                    }

                    var hz = MotorUtils.HomeAxis(NodeIds.HandlerZAxis, Axis.Axis,
                        MotorUtils.Direction(_axis),
                        MotorUtils.HomingSpeed(_axis), _timeout, StepDescription);

                    if (hz != AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription,
                            "home axis failed with error:  " + hz);
                    }
                    break;

                // Reached only by an Axes value without a case here; InitializeNodes has no case
                // for such a value either, so nothing was built.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rebuilds the containers for the current axis on every Execute call. Axes without a case,
        /// including Undefined, leave all three fields as they were.
        /// </summary>
        private void InitializeNodes()
        {
            switch (_axis)
            {
                // The only case that builds two containers, one for each DG controller node, and
                // it does not touch the Axis field.
                case Axes.DGMotor:
                    DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
                    DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
                    break;

                case Axes.TCLidMotor:
                    Axis = new NodeContainer(_dna2, NodeIds.TCLocalController);
                    break;

                case Axes.HandlerMaster:
                    // The handler master is looked up with NodeIds.Undefined, the same id passed
                    // to HomeAxis for this axis.
                    Axis = new NodeContainer(_dna2, NodeIds.Undefined);
                    break;

                case Axes.PistonPump1:

                    Axis = new NodeContainer(_dna2, NodeIds.PistonPump1);
                    break;

                case Axes.PistonPump2:

                    Axis = new NodeContainer(_dna2, NodeIds.PistonPump2);
                    break;

                case Axes.DriveRotateX:
                    Axis = new NodeContainer(_dna2, NodeIds.AxisX);
                    break;
                case Axes.DriveRotateY:
                    Axis = new NodeContainer(_dna2, NodeIds.AxisY);
                    break;
                case Axes.DriveRotateZ:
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
            }
        }
    }
}
