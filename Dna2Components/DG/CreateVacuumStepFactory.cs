/*
 * Builds and restores the editable prototype for the vacuum step and turns a configured prototype
 * into a runnable CreateVacuumStep. CreateNew and Deserialize both give the prototype the
 * factory's Dna2 instance. CreateNew passes it through the constructor, and Deserialize passes it
 * through the internal setter after XmlSerializer has read Simulation, TargetPressure and Timeout.
 * Instantiate copies those three values into a new step and registers its boolean result as an
 * output.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2CSharp;


namespace Dna2Components.DG
{
    public class CreateVacuumStepFactory : IStepFactory
    {

        private Dna2 _dna2;

        public string Description { get { return "DG - Generate vacuum"; } }

        internal CreateVacuumStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        public IStepPrototype CreateNew()
        {
            return new CreateVacuumStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(CreateVacuumStepFactory.CreateVacuumStepPrototype));
            // XmlSerializer writes and reads only public members, so the private _dna2 is absent
            // from the stream and has to be set from the factory after reading.
            CreateVacuumStepPrototype vacuumStepPrototype = xmlSerializer.Deserialize(dataStream) as CreateVacuumStepPrototype;
            vacuumStepPrototype.Dna2 = this._dna2;
            return vacuumStepPrototype;
        }

        public class CreateVacuumStepPrototype : IStepPrototype
        {
            //DNA needs to be singleton and we should inject that instance when we deserialize prototype

            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Internal and write-only, so XmlSerializer skips it; the factory uses it to reattach
            /// the shared Dna2 after deserialization.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }
            
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }
            [DisplayName("Target pressure (psi)")]
            public double TargetPressure { get; set; }
            [DisplayName("Timeout (sec)")]
            public int Timeout { get; set; }

            public override string ToString()
            {
                return "DG - Generate vacuum";
            }

            public CreateVacuumStepPrototype(Dna2 dna2)
            : this()
            {
                _dna2 = dna2;
            }
            
            /// <summary>
            /// XmlSerializer needs this parameterless constructor; both values start at zero, and a
            /// Timeout of 0 makes the step skip polling.
            /// </summary>
            public CreateVacuumStepPrototype() 
            {
                TargetPressure = 0.0;
                Timeout = 0;

            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                CreateVacuumStep newStep = new CreateVacuumStep(_dna2, TargetPressure, Timeout, Simulation);
                // The lambda captures newStep, so the output reads _targetAchieved whenever it is
                // queried rather than its current value, which is false before Execute runs.
                visitor.DeclareBoolOutput(() => newStep.GetOutputTargetAchieved(),"Target vacuum achieved", true);

                return newStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(CreateVacuumStepFactory.CreateVacuumStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }


        }
    }
}
