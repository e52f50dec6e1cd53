/*
 * Supplies and restores the prototype for the DG stage calibration verification step and builds a
 * DGCalibrationVerificationStep from it. The prototype carries only a Simulation flag. The shared
 * Dna2 instance is passed in by CreateNew through the constructor, and by Deserialize through the
 * internal setter once XmlSerializer has read the flag.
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
    public class DGCalibrationVerificationStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Same text as DGCalibrationVerificationStep.StepDescription and as the prototype's
        /// ToString.
        /// </summary>
        public string Description { get { return "DG - Stage calibration verification"; } }

        internal DGCalibrationVerificationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new DGCalibrationVerificationStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DGCalibrationVerificationStepPrototype));
            DGCalibrationVerificationStepPrototype step = serializer.Deserialize(dataStream) as DGCalibrationVerificationStepPrototype;
            // The Dna2 reference is not part of the XML, because XmlSerializer handles only public
            // members, so it is filled in from the factory here.
            step.Dna2 = _dna2;
            return step;
        }

        public class DGCalibrationVerificationStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Stage calibration verification"; }

            public DGCalibrationVerificationStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }
            
            /// <summary>
            /// Used by XmlSerializer during Deserialize; a prototype made this way has no Dna2
            /// until the setter is called.
            /// </summary>
            public DGCalibrationVerificationStepPrototype() { }
     

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Simulation is copied at this moment, so later edits to the prototype do not
                // affect a step that was already instantiated.
                var step = new DGCalibrationVerificationStep(_dna2, Simulation);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DGCalibrationVerificationStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
