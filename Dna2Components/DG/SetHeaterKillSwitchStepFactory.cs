using System;
using System.ComponentModel;
using System.IO;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    /// <summary>
    /// This Step sets the DG heater kill switch temperature
    /// </summary>
    public class SetHeaterKillSwitchStep : IStep
    {
        #region constants

        public const string StepDescription = "DG - Set heater kill switch";

        #endregion

        #region fields

        private Dna2 _dna2;
        private readonly double _temperature;
        private readonly uint _password;
        private bool _simulation;
        
        private NodeContainer DGLocalController;

        #endregion

        #region constructors

        public SetHeaterKillSwitchStep(Dna2 dna2, double temperature, uint password, bool simulation)
        {
            _dna2 = dna2;
            _temperature = temperature;
            _password = password;
            _simulation = simulation;
        }

        #endregion

        #region methods

        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();
                await Task.Run(() => SetKillSwitchAndConfirm());
            }
        }
        
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            //Make sure DG Local Controller service is available
            if (DGLocalController.DGLocalController == null) throw new StepFailedException(StepDescription, "DGLocalController Service Not Available!");
        }
        
        private void SetKillSwitchAndConfirm()
        {
            //Unlock Digital Pot and check for status
            var response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.UnlockDigitalPot(_password), 
                StepDescription, "Unlocking digital pot");

            // A status of zero means the unlock was refused; any non-zero value is taken as
            // success.
            byte unlockStatus = response.ParameterByNameAsValue("Status").uint8;

            // Stops before writing so the threshold is never sent to a locked pot.
            if (unlockStatus == 0) throw new StepFailedException(StepDescription, "Failed to Unlock Digital Pot!");

            //Set switch value
            response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.SetKillSwitchThreshold((Single)_temperature), 
                StepDescription, "Setting kill switch temperature");

            // The device reports the raw pot value it wrote; this is compared with the wiper
            // reading below.
            UInt16 valueWritten = response.ParameterByNameAsValue("valueWritten").uint16;

            //Read wiper value back
            response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.ReadWiperValue(), 
                StepDescription, "Reading back digital pot value");

            UInt16 valueRead = response.ParameterByNameAsValue("Value").uint16;

            // A mismatch fails the step before locking, so the pot is left unlocked when this
            // check fails.
            if (valueWritten != valueRead) throw new StepFailedException(StepDescription, "Written and Read Back Digital Pot Values Are Different!");

            //lock possible settings
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.LockDigitalPot(), 
                StepDescription, "Locking digital pot");
        }

        #endregion
    }

    /// <summary>
    /// Publicly visible factory class for creating DG Set Heater Kill Switch Steps
    /// </summary>
    public class SetHeaterKillSwitchStepFactory : IStepFactory
    {
        #region fields

        Dna2 _dna2;

        #endregion

        #region properties

        // Implement the IStepFactory.Description property to let the StepFactoryAggregateProvider know 
        // the a description of the Step builder.  this is the String that will appear in the Tools>Steps menu. 
        public string Description
        {
            get { return SetHeaterKillSwitchStep.StepDescription; }
        }

        #endregion

        #region constructor

        // Make only internal so only friends (DeviceCombinations.Dna2Components) can create.
        internal SetHeaterKillSwitchStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        #endregion

        #region methods

        // Implement | this method is used to construct steplets in the local context the system.
        public IStepPrototype CreateNew()
        {
            return new SetHeaterKillSwitchStepPrototype(_dna2);
        }

        // Implement | this method is used to construct steplets from an external (cross-context) description file.
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer s = new XmlSerializer(typeof (SetHeaterKillSwitchStepPrototype));

            // A null result from a wrong root type makes the next line throw.
            SetHeaterKillSwitchStepPrototype p = s.Deserialize(dataStream) as SetHeaterKillSwitchStepPrototype;

            // Restore non-serialized members
            p.Dna2 = _dna2;

            return p;
        }

        #endregion

        #region nested types

        /// <summary>
        /// Prototype class for the Set Heater Kill Switch Temperature 
        /// </summary>
        public class SetHeaterKillSwitchStepPrototype : IStepPrototype
        {
            #region fields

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

            [DisplayName("Temperature [°C]")]
            public Double Temperature { get; set; }

            [DisplayName("Unlock Password")]
            public UInt32 Password {get;set;}

            #endregion
            #endregion

            // can be shown in a dialog 
            public override string ToString()
            {
                return SetHeaterKillSwitchStep.StepDescription;
            }

            #region constructor

            public SetHeaterKillSwitchStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // Implement a constructor with No arguments so that Serializer can create an instance of this class.
            public SetHeaterKillSwitchStepPrototype()
            {
                //Set default temperature to 0 degC
                Temperature = 0.0;
                //Set Default password
                Password = 2416775150;
            }

            #endregion

            #region methods

            // This method is used to construct steps in the local context of the system.
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                SetHeaterKillSwitchStep s = new SetHeaterKillSwitchStep(_dna2, Temperature, Password, Simulation);
                
                return s;
            }

            // Implement | this method is used to write a steplet in a form that can be given a
            // a construction method like CreateNew().
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer s = new XmlSerializer(typeof(SetHeaterKillSwitchStepPrototype));
                s.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion
    }
}
