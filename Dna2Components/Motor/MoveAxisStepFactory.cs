/*
 * Creates and restores the editable settings object for the move-axis step and turns it into a
 * runnable MoveAxisStep. The factory keeps a Dna2 handle and gives it to every prototype it makes,
 * whether new through CreateNew or read back from XML through Deserialize. The nested prototype
 * exposes its settings as public properties, which XmlSerializer writes and reads. Instantiate
 * copies their current values into a new MoveAxisStep.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2CSharp;

namespace Dna2Components.Motor
{
    public class MoveAxisStepFactory : IStepFactory
    {
        /// <summary>
        /// Shared handle injected into each prototype; it is the only way a deserialized prototype
        /// gets one, because the XML carries no Dna2.
        /// </summary>
        private Dna2 _dna2;

        public string Description
        {
            // Returns the same text as the step's StepDescription constant and the prototype's
            // ToString.
            get { return MoveAxisStep.StepDescription; }
        }

        internal MoveAxisStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new MoveAxisStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer builds the object through the public parameterless constructor, so
        /// defaults apply first and values from the stream then overwrite them. Dna2 is set
        /// afterwards because the internal, set-only property is not part of the XML.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MoveAxisStepPrototype));
            var result = serializer.Deserialize(dataStream) as MoveAxisStepPrototype;
            result.Dna2 = _dna2;
            return result;
        }

        /// <summary>
        /// Holds the user-editable settings of one move; each DisplayName attribute supplies the
        /// label shown for its property.
        /// </summary>
        public class MoveAxisStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer ignores private fields, so this handle never reaches the XML and must
            /// be supplied through the Dna2 property or the constructor.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;
            private Dna2DLib.Axes _axis;
            private double _distance;
            private ushort _timeout;
            private string _handlerXConfig;
            private string _dgLocalControllerConfig;
            private string _tcLocalControllerConfig;
            private string _drFluidicsControllerConfig;
            private string _drMasterConfig;            

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [DisplayName("Axis To Move")]
            public Dna2DLib.Axes Axis
            {
                get { return _axis; }
                set { _axis = value; }
            }

            /// <summary>
            /// The value goes unchanged to MoveAxisStep, where its sign selects the direction and
            /// MmToMicroSteps converts it per axis.
            /// </summary>
            [DisplayName("Distance to Move (mm or ul)")]
            public double Distance
            {
                get { return _distance; }
                set { _distance = value; }
            }

            /// <summary>
            /// The constructor's default of 60000 fits the ushort range, which tops out at 65535.
            /// </summary>
            [DisplayName("Timeout (msec)")]
            public ushort Timeout
            {
                get { return _timeout; }
                set { _timeout = value; }
            }

            [DisplayName("Handler X Axis Configuration")]
            public string HandlerXConfig
            {
                get { return _handlerXConfig; }
                set { _handlerXConfig = value; }
            }

            [DisplayName("DG Local Controller Configuration")]
            public string DgLocalControllerConfig
            {
                get { return _dgLocalControllerConfig; }
                set { _dgLocalControllerConfig = value; }
            }            

            [DisplayName("TC Local Controller Configuration")]
            public string TcLocalControllerConfig
            {
                get { return _tcLocalControllerConfig; }
                set { _tcLocalControllerConfig = value; }
            }

            [DisplayName("DR Fluidics Controller Configuration")]
            public string DrFluidicsControllerConfig
            {
                get { return _drFluidicsControllerConfig; }
                set { _drFluidicsControllerConfig = value; }
            }

            [DisplayName("DR Master Configuration")]
            public string DrMasterConfig
            {
                get { return _drMasterConfig; }
                set { _drMasterConfig = value; }
            }
            
            public override string ToString()
            {
                return MoveAxisStep.StepDescription;
            }

            /// <summary>
            /// Chains to the parameterless constructor so the defaults apply before the handle is
            /// stored.
            /// </summary>
            public MoveAxisStepPrototype(Dna2 dna2): this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Starts with Axes.Undefined, so a step instantiated without choosing an axis fails in
            /// Execute with "Axis undefined."
            /// </summary>
            public MoveAxisStepPrototype()
            {
                _axis = Dna2DLib.Axes.Undefined;
                Distance = 0;
                Timeout = 60000;

                HandlerXConfig = "..\\..\\StdConfig\\HandlerXAxis.json";
                DgLocalControllerConfig = "..\\..\\StdConfig\\DGLocalController.json";
                TcLocalControllerConfig = "..\\..\\StdConfig\\TCLocalController.json";
                DrFluidicsControllerConfig = "..\\..\\StdConfig\\DRFluidicsController.json";
                DrMasterConfig = "..\\..\\StdConfig\\DRMaster.json";
            }

            /// <summary>
            /// Copies the current property values into a new step, so later edits to the prototype
            /// do not change steps already created.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                MoveAxisStep step = new MoveAxisStep(_dna2,
                                                     _axis,
                                                     Distance,
                                                     Timeout,
                                                     HandlerXConfig,
                                                     DgLocalControllerConfig,
                                                     TcLocalControllerConfig,
                                                     DrFluidicsControllerConfig,
                                                     DrMasterConfig,                                                     
                                                     Simulation);
                return step;
            }

            /// <summary>
            /// Writes every public read/write property: Simulation, Axis, Distance, Timeout and the
            /// five configuration paths.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MoveAxisStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
