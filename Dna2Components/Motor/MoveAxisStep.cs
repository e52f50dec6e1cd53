/*
 * Moves one selected motor axis by a signed distance as a single step. It fails with
 * StepFailedException when the axis is undefined, its node service is missing or the move reports
 * an error. Execute first builds a NodeContainer for every node through InitializeNodes, then
 * switches on the configured axis to pick the node and its Axis service. Each branch gets the
 * drive direction from MotorUtils.Direction, flips it for a negative distance, converts the
 * distance with MotorUtils.MmToMicroSteps and hands both to MotorUtils.MoveAxis. The DG head Z
 * branch wraps the move in pressure regulation and first raises the head and the heatstaker.
 */
using System;
using System.Xml.Serialization;
using Dna2CSharp;
using System.Threading;
using System.Threading.Tasks;
using Dna2Components.DG;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Motor
{
    /// <summary>
    /// The constructor sets its settings once in readonly fields, so one instance always moves the
    /// same axis by the same distance; only the node containers change, and they are rebuilt on
    /// each Execute.
    /// </summary>
    public class MoveAxisStep : IStep
    {
        public const string StepDescription = "Motor - Move Axis";
        /// <summary>
        /// Dna2 handle passed to every NodeContainer and to the pressure regulation of the DG
        /// branch.
        /// </summary>
        private Dna2 _dna2;
        private readonly Dna2DLib.Axes _axis;
        private readonly double _distance;
        /// <summary>
        /// Per-move timeout forwarded unchanged to MotorUtils.MoveAxis; as a ushort it cannot
        /// exceed 65535.
        /// </summary>
        private readonly ushort _timeout;

        private readonly string _handlerXConfig;
        private readonly string _dgLocalControllerConfig;
        private readonly string _tcLocalControllerConfig;
        private readonly string _drFluidicsControllerConfig;
        private readonly string _drMasterConfig;
        private bool _simulation;

        /// <summary>
        /// Filled by InitializeNodes; each container exposes the service properties, such as Axis,
        /// that Execute null-checks before use.
        /// </summary>
        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;
        private NodeContainer TCLocalController;
        private NodeContainer TCEjector;
        private NodeContainer DRMaster;
        private NodeContainer DRFluidicsController;
        private NodeContainer DRXAxis;
        private NodeContainer DRYAxis;
        private NodeContainer DRZAxis;
        private NodeContainer PistonPump1;
        private NodeContainer PistonPump2;
        private NodeContainer HandlerXAxis;
        private NodeContainer HandlerYAxis;
        private NodeContainer HandlerZAxis;

        /// <summary>
        /// Only stores its arguments; no node lookup happens until Execute runs.
        /// </summary>
        public MoveAxisStep(Dna2 dna2, 
                            Dna2DLib.Axes axis, 
                            double distance, 
                            ushort timeout, 
                            string handlerXConfig, 
                            string dgLocalControllerConfig, 
                            string tcLocalControllerConfig,
                            string drFluidicsControllerConfig,
                            string drMasterConfig,
                            bool simulation
                            )
        {
            _dna2 = dna2;
            _axis = axis;
            _distance = distance;
            _timeout = timeout;
            _handlerXConfig = handlerXConfig;
            _dgLocalControllerConfig = dgLocalControllerConfig;
            _tcLocalControllerConfig = tcLocalControllerConfig;
            _drFluidicsControllerConfig = drFluidicsControllerConfig;
            _drMasterConfig = drMasterConfig;
            _simulation = simulation;
        }

        /// <summary>
        /// Throws StepFailedException for an undefined axis, a missing service, a failed DG head
        /// check or a non-default motor result, and ArgumentOutOfRangeException for an axis value
        /// with no case. Every branch that does not throw assigns motorError, which lets the check
        /// after the switch read it.
        /// </summary>
        public async Task Execute()
        {
            // Runs before the switch so every branch reads containers built for this run, not ones
            // left over from an earlier Execute.
            InitializeNodes();
            AxisEvents motorError;
            switch (_axis)
            {
                case Dna2DLib.Axes.Undefined:
                    {
                        throw new StepFailedException("Parameter", "Axis undefined.");
                    }

                // All three null checks come before the try, so a missing service throws without
                // starting pressure regulation and without reaching the finally.
                case Dna2DLib.Axes.DgHeadZ:
                {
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

                    // Limits pressure regulation to 60000 ms through the token handed to
                    // RegulatePressure.
                    var tokenSource = new CancellationTokenSource(60000);
                    try
                    {
                        await DG_Utils.RegulatePressure(tokenSource.Token, DGFluidicsController.DGFluidicsController, _dna2);

                        // Both moves are issued before the combined check, so the heatstaker is
                        // still moved when the head check has already returned false; both must
                        // report success before the Z move is attempted.
                        bool headOk = DG_Utils.DGHeadMoveAndCheck(HeadPosition_e.POS_UP, 3000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);
                        bool heatstakerOk = DG_Utils.HeatstakerMoveAndCheck(HeadPosition_e.POS_UP, 3000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);
                        if (!headOk || !heatstakerOk)
                        {
                            throw new StepFailedException(StepDescription, "Head position check failed");
                        }

                        // The same flip appears in every branch: with a negative distance a 1
                        // becomes 0 and any other value becomes 1. For example, Direction
                        // returning 1 with a distance of -5 gives dir 0. The signed distance
                        // itself is still passed to MmToMicroSteps.
                        byte dir = MotorUtils.Direction(_axis);
                        if (_distance<0)
                        {
                                dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                        }
                        
                        // The DG head Z axis is driven through the DG local controller's node id
                        // and its Axis service.
                        motorError = MotorUtils.MoveAxis(NodeIds.DGLocalController, DGLocalController.Axis, dir, MotorUtils.MmToMicroSteps(_axis,_distance),  _timeout,StepDescription);
                    }
                    finally
                    {
                        // Coarse regulation is stopped only after MoveAxis returns, so it stays
                        // active for the whole move; a failed check or move stops it too.
                        DGFluidicsController.DGFluidicsController.StopCoarseRegulation();
                    }
                            
                    break;
                }

                // Follows the pattern of every branch below: null-check the node's Axis, compute
                // the direction, then move. None of these branches uses pressure regulation or a
                // finally block.
                case Dna2DLib.Axes.TcYaxis:
                {
                    if (TCLocalController.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "TC lid Axis service not available");
                    }

                    byte dir = MotorUtils.Direction(_axis);
                    if (_distance<0)
                    {
                         dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                    }

                    motorError = MotorUtils.MoveAxis(NodeIds.TCLocalController,TCLocalController.Axis, dir, MotorUtils.MmToMicroSteps(_axis,_distance), _timeout, StepDescription);
                    break;
                }
                
                case Dna2DLib.Axes.Ejector:
                    {
                        if (TCEjector.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "Axis service not available");
                        }

                        byte dir = MotorUtils.Direction(_axis);
                        if (_distance<0)
                        {
                            dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                        }

                        motorError = MotorUtils.MoveAxis(NodeIds.TCEjector,TCEjector.Axis, dir, MotorUtils.MmToMicroSteps(_axis,_distance), _timeout, StepDescription);
                            
                        break;
                    }
                    
                // DR axes use NodeIds.AxisX, AxisY and AxisZ, the same ids InitializeNodes used to
                // build DRXAxis, DRYAxis and DRZAxis.
                case Dna2DLib.Axes.DrX:
                    {
                        if (DRXAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "DR X Axis service not available");
                        }

                        byte dir = MotorUtils.Direction(_axis);
                        if (_distance<0)
                        {
                            dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                        }

                        motorError = MotorUtils.MoveAxis(NodeIds.AxisX, DRXAxis.Axis, dir, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                            
                        break;
                    }
                    
                case Dna2DLib.Axes.DrY:
                    {
                        if (DRYAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "DR Y Axis service not available");
                        }

                        byte dir = MotorUtils.Direction(_axis);
                        if (_distance<0)
                        {
                            dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                        }

                        motorError = MotorUtils.MoveAxis(NodeIds.AxisY, DRYAxis.Axis, dir, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout,StepDescription);
                            
                        break;
                    }
                    
                case Dna2DLib.Axes.DrZ:
                    {
                        if (DRZAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "DR Z Axis service not available");
                        }

                        byte dir = MotorUtils.Direction(_axis);
                        if (_distance < 0)
                        {
                            dir = (dir == (byte)1) ? (byte)0 : (byte)1;
                        }
                        motorError = MotorUtils.MoveAxis(NodeIds.AxisZ, DRZAxis.Axis, dir, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                            
                        break;
                    }
                    
                case Dna2DLib.Axes.PistonPump1:
                {
                    if (PistonPump1.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");
                    }

                    byte dir = MotorUtils.Direction(_axis);
                    if (_distance < 0)
                    {
                            dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                    }
                    motorError = MotorUtils.MoveAxis(NodeIds.PistonPump1, PistonPump1.Axis, dir, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                            
                    break;
                }
                
                // This section has no braces, so its local lives in the switch block's scope.
                // Naming it dir would clash with the dir declared inside the braced sections,
                // hence dir2.
                case Dna2DLib.Axes.PistonPump2:

                    if (PistonPump2.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Piston Pump 2 Axis service not available");
                    }

                    byte dir2 = MotorUtils.Direction(_axis);
                    if (_distance<0)
                    {
                            dir2 = (dir2 == (byte) 1) ? (byte) 0 : (byte) 1;
                    }
                            
                    motorError = MotorUtils.MoveAxis(NodeIds.PistonPump2, PistonPump2.Axis, dir2, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    break;

                case Dna2DLib.Axes.HandlerX:
                {
                    if (HandlerXAxis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler X Axis service not available");
                    }

                    byte dir = MotorUtils.Direction(_axis);
                    if (_distance<0)
                    {
                            dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                    }
                            
                    motorError = MotorUtils.MoveAxis(NodeIds.HandlerXAxis, HandlerXAxis.Axis, dir, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    break;
                }
                
                case Dna2DLib.Axes.HandlerY:
                {
                    if (HandlerYAxis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler Y Axis service not available");
                    }

                    byte dir = MotorUtils.Direction(_axis);
                    if (_distance<0)
                    {
                            dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                    }

                    motorError = MotorUtils.MoveAxis(NodeIds.HandlerYAxis, HandlerYAxis.Axis, dir, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    break;
                }
                
                case Dna2DLib.Axes.HandlerZ:
                {
                    if (HandlerZAxis.Axis == null)
                    {
                        throw new StepFailedException(StepDescription, "Handler Z Axis service not available");
                    }

                    byte dir = MotorUtils.Direction(_axis);
                    if (_distance<0)
                    {
                            dir = (dir == (byte) 1) ? (byte) 0 : (byte) 1;
                    }
                            
                    motorError = MotorUtils.MoveAxis(NodeIds.HandlerZAxis, HandlerZAxis.Axis, dir, MotorUtils.MmToMicroSteps(_axis, _distance), _timeout, StepDescription);
                    break;
                }
                
                // Reached for any Axes value not listed above; the exception thrown here is not a
                // StepFailedException and carries no step description.
                default:
                    throw new ArgumentOutOfRangeException();                             
            }

            // Any result other than default(AxisEvents) counts as a failure, and its ToString text
            // goes into the message. For the DG branch this runs only after the finally has
            // already stopped coarse regulation.
            if (motorError != default(AxisEvents))
            {
                throw new StepFailedException(StepDescription, "move axis failed with error:  " + motorError.ToString());
            }
        }

        /// <summary>
        /// Creates a fresh NodeContainer for all fourteen nodes from _dna2 and their NodeIds,
        /// replacing the containers from any previous call.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
            TCEjector = new NodeContainer(_dna2, NodeIds.TCEjector);
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRFluidicsController = new NodeContainer (_dna2, NodeIds.DRFluidicsController);
            DRXAxis  = new NodeContainer (_dna2, NodeIds.AxisX);
            DRYAxis = new NodeContainer(_dna2, NodeIds.AxisY);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
            PistonPump1 = new NodeContainer(_dna2, NodeIds.PistonPump1);
            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);
            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            HandlerYAxis = new NodeContainer(_dna2, NodeIds.HandlerYAxis);
            HandlerZAxis = new NodeContainer(_dna2, NodeIds.HandlerZAxis);
        }
    }
}
