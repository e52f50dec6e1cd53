/*
 * Defines a step that re-initializes one motor axis device on the Dna2 instrument, together with
 * its factory and an XML-serializable prototype. The factory gives out prototypes that carry the
 * shared Dna2 handle. A prototype holds the user-editable axis choice and simulation flag, and
 * Instantiate copies them into a new ReinitAxisDeviceStep. When the step runs, it builds node
 * containers for every device, then calls reinit only on the selected one. It routes the call's
 * return value through Utils.CheckForApiError.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Motor
{
    /// <summary>
    ///     Reinitialize an Axis
    /// </summary>
    public class ReinitAxisDeviceStep : IStep
    {
        /// <summary>
        /// Returned by the prototype's ToString, so the prototype and the step show the same text;
        /// the factory's Description holds the same string as a separate literal.
        /// </summary>
        public const string StepDescription = "Motor - Reinitialize Axis Device";


        readonly Axes _axis;
        readonly Dna2 _dna2;
        bool _simulation;
        /// <summary>
        /// One container per re-initializable device. InitializeNodes assigns all of them together
        /// on each Execute, so they stay null until the first run.
        /// </summary>
        NodeContainer DGLocalController;
        NodeContainer DRXAxis;
        NodeContainer DRYAxis;
        NodeContainer DRZAxis;
        NodeContainer HandlerXAxis;
        NodeContainer HandlerYAxis;
        NodeContainer HandlerZAxis;
        NodeContainer PistonPump1;
        NodeContainer PistonPump2;
        NodeContainer TCEjector;
        NodeContainer TCLocalController;

        public ReinitAxisDeviceStep(Dna2 dna2, Axes axis, bool simulation)
        {
            _dna2 = dna2;
            _axis = axis;
            _simulation = simulation;
        }

        /// <summary>
        /// Each case passes three things to Utils.CheckForApiError: the return value of the
        /// selected device's reinit call, the step description and a context message. Axes.None
        /// raises StepFailedException, and any value without a case raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        public async Task Execute()
        {
            // Must run before the switch, because every case dereferences one of the containers
            // created here.
            InitializeNodes();

            switch (_axis)
            {
                case Axes.None:
                    throw new StepFailedException("Parameter", "Axis undefined.");

                // The DG stage and TC lid have no axis node of their own. Their axes are reached
                // through the DG and TC local controller nodes.
                case Axes.DGStage:
                    Utils.CheckForApiError(DGLocalController.Axis.ReinitDeviceWH(), StepDescription, "reinitializing DG stage the CSpin");
                    break;

                // The device resuspension axes use the AxisX, AxisY and AxisZ node ids, as set up
                // in InitializeNodes.
                case Axes.DeviceResuspensionX:
                    Utils.CheckForApiError(DRXAxis.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the DR X axis CSPin");
                    break;

                case Axes.DeviceResuspensionY:
                    Utils.CheckForApiError(DRYAxis.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the DR Y axis CSPin");
                    break;

                case Axes.DeviceResuspensionZ:
                    Utils.CheckForApiError(DRZAxis.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the DR Z axis CSPin");
                    break;

                case Axes.HandlerX:
                    Utils.CheckForApiError(HandlerXAxis.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the handler X axis CSPin");
                    break;

                case Axes.HandlerY:
                    Utils.CheckForApiError(HandlerYAxis.Axis.ReinitDevice(), StepDescription,
                        "reinitializing the handler Y axis CSPin");
                    break;

                case Axes.HandlerZ:
                    Utils.CheckForApiError(HandlerZAxis.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the handler Z axis CSPin");
                    break;

                case Axes.PistonPump1:
                    Utils.CheckForApiError(PistonPump1.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the piston pump 1 axis CSPin");
                    break;

                case Axes.PistonPump2:
                    Utils.CheckForApiError(PistonPump2.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the piston pump 2 axis CSPin");
                    break;

                case Axes.TCEjector:
                    Utils.CheckForApiError(TCEjector.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the TC ejector axis CSPin");
                    break;

                case Axes.TCLid:
                    Utils.CheckForApiError(TCLocalController.Axis.ReinitDeviceWH(), StepDescription,
                        "reinitializing the TC lid axis CSPin");
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Creates all eleven containers whatever axis is chosen, replacing any left from an
        /// earlier Execute call.
        /// </summary>
        void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
            TCEjector = new NodeContainer(_dna2, NodeIds.TCEjector);
            DRXAxis = new NodeContainer(_dna2, NodeIds.AxisX);
            DRYAxis = new NodeContainer(_dna2, NodeIds.AxisY);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
            PistonPump1 = new NodeContainer(_dna2, NodeIds.PistonPump1);
            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);
            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            HandlerYAxis = new NodeContainer(_dna2, NodeIds.HandlerYAxis);
            HandlerZAxis = new NodeContainer(_dna2, NodeIds.HandlerZAxis);
        }
    }

    /// <summary>
    ///     Factory class for the reinitialize axis device step
    /// </summary>
    public class ReinitAxisDeviceStepFactory : IStepFactory
    {
        #region Fields

        Dna2 _dna2;

        #endregion

        /// <summary>
        /// Internal, so only code in this assembly can create the factory and supply its Dna2
        /// handle.
        /// </summary>
        internal ReinitAxisDeviceStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description => "Motor - Reinitialize Axis Device";

        public IStepPrototype CreateNew()
        {
            return new ReinitAxisDeviceStepPrototype(_dna2);
        }

        /// <summary>
        /// Reads a prototype back from XML, then attaches this factory's Dna2 handle. The handle is
        /// not part of the XML, and the step built from the prototype needs it to reach the
        /// instrument.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReinitAxisDeviceStepPrototype));
            var parms = serializer.Deserialize(dataStream) as ReinitAxisDeviceStepPrototype;
            parms.Dna2 = _dna2;
            return parms;
        }

        /// <summary>
        ///     Concrete prototype class for the reinitialize axis device step
        /// </summary>
        public class ReinitAxisDeviceStepPrototype : IStepPrototype
        {
            #region Fields

            /// <summary>
            /// XmlSerializer writes only public read/write members. This private field and the
            /// set-only internal Dna2 property are therefore left out of the XML and must be
            /// restored after reading.
            /// </summary>
            [NonSerialized] Dna2 _dna2;

            #endregion

            #region Properties

            internal Dna2 Dna2 { set => _dna2 = value; }

            /// <summary>
            /// DisplayName sets the label a property editor shows for this value.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }


            [DisplayName("Axis To Reinitialize")]
            public Axes Axis { get; set; }

            #endregion

            public override string ToString()
            {
                return ReinitAxisDeviceStep.StepDescription;
            }

            #region Construction

            public ReinitAxisDeviceStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public ReinitAxisDeviceStepPrototype()
            {
                // Default Constructor needed for serialization
            }

            #endregion

            #region IStepPrototype Members

            /// <summary>
            /// The visitor is not used. The current Axis and Simulation values are copied into a
            /// new step, so later edits to this prototype do not change a step already created.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var result = new ReinitAxisDeviceStep(_dna2, Axis, Simulation);
                return result;
            }

            /// <summary>
            /// Writes Simulation and Axis as XML, in the shape the factory's Deserialize reads
            /// back.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReinitAxisDeviceStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
