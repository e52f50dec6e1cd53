/*
 * Creates and restores step prototypes that send a command text to a Mensor device. New prototypes
 * get the factory's Mensor and an empty command text. Deserialized prototypes are read from XML
 * and then given the same Mensor, because only the simulation flag and command text are stored. A
 * prototype saves itself as XML and turns into a Mensor_SendCommandStep that carries the device,
 * text and flag.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DiagnosticDevices
{
    public class Mensor_SendCommandStepFactory : IStepFactory
    {
        #region Fields
        private Mensor _mensor;
        #endregion
        #region Properties
        public string Description { get { return "Mensor - Send Command"; } }
        #endregion
        #region Constructor
        internal Mensor_SendCommandStepFactory(Mensor mensor)
        {
            _mensor = mensor;
        }
        #endregion
        #region IStepFactory Interface
        public IStepPrototype CreateNew()
        {
            return new Mensor_SendCommandStepPrototype(_mensor);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Mensor_SendCommandStepPrototype));
            Mensor_SendCommandStepPrototype prototype = serializer.Deserialize(dataStream) as Mensor_SendCommandStepPrototype;
            // XmlSerializer only writes public read/write members, so the setter-only internal
            // Mensor property is never stored; without this assignment Instantiate would pass no
            // device to the step.
            prototype.Mensor = _mensor;
            return prototype;
        }
        #endregion
        #region IStepPrototype Implementation
        public class Mensor_SendCommandStepPrototype : IStepPrototype
        {
            #region Fields
            [NonSerialized]
            private Mensor _mensor;
            private bool   _simulation;
            private string _commandText;
            #endregion
            #region Properties
            internal Mensor Mensor { set { _mensor = value; } }
            
            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [DisplayName("Command Text")]
            public string CommandText
            {
                get { return _commandText; }
                set { _commandText = value; }
            }
            #endregion
            #region Constructor
            public Mensor_SendCommandStepPrototype(Mensor mensor) : this()
            {
                _mensor = mensor;
                CommandText = "";
            }

            /// <summary>
            /// The parameterless constructor is what XmlSerializer uses; it leaves CommandText null
            /// and the device unset until the factory assigns it.
            /// </summary>
            public Mensor_SendCommandStepPrototype()
            {
            }
            #endregion
            #region Methods
            public override string ToString()
            {
                return "Mensor - Send Command";
            }
            #endregion
            #region IStepPrototype Implementation
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The visitor is not used; each call builds a new step from the values the
                // prototype holds at that moment.
                Mensor_SendCommandStep mensorCommand = new Mensor_SendCommandStep(_mensor, CommandText, Simulation);
                return mensorCommand;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Only Simulation and CommandText are written, matching what Deserialize reads
                // back.
                XmlSerializer serializer = new XmlSerializer(typeof(Mensor_SendCommandStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion
    }
}
