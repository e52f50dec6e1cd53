/*
 * Supplies the step factory and the saved prototype for the handler position calibration step. The
 * prototype carries the simulation flag, the location to train and the nominal X, Y and Z values,
 * which XmlSerializer writes out as public properties; the factory restores the Dna2 reference
 * after reading. Instantiate copies the current values into a new CalibrateHandlerStep, so later
 * edits to the prototype do not reach a step already built.
 */
using System;
using System.Linq;

namespace Dna2Components.Handler
{
    public class CalibrateHandlerStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return "Handler - Calibrate Position";

            }
        }

        /// <summary>
        /// Only this assembly constructs the factory; its dna2 is given to every prototype it
        /// creates or reads.
        /// </summary>
        internal CalibrateHandlerStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new CalibrateHandlerStepPrototype(_dna2);
        }

        /// <summary>
        /// Reading goes through the parameterless constructor and the public setters, so values
        /// missing from the XML keep C# defaults (false, 0 and the enum's zero value) rather than
        /// the values set in the Dna2 constructor; fileServices is not used.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer prototypeDeserializer = new System.Xml.Serialization.XmlSerializer(typeof(CalibrateHandlerStepPrototype));

            CalibrateHandlerStepPrototype prototype = prototypeDeserializer.Deserialize(dataStream) as CalibrateHandlerStepPrototype;

            prototype.Dna2 = _dna2;

            return prototype;
        }

        public class CalibrateHandlerStepPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// Private, so XmlSerializer skips it anyway; Dna2 below is internal and set-only,
            /// which also keeps it out of the XML.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            private bool _simulation;
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get { return _simulation; } set { _simulation = value; } }

            private CalibratedPositions_e _locationToTrain;
            [System.ComponentModel.DisplayName("Location to train")]
            public CalibratedPositions_e LocationToTrain { get { return _locationToTrain; } set { _locationToTrain = value; } }

            /// <summary>
            /// Stored as float millimetres from idle and handed unchanged to the step, which passes
            /// it to its calibration dialog.
            /// </summary>
            private float _nominalXLocation;
            [System.ComponentModel.DisplayName("Nominal X location (mm from idle)")]
            public float NominalXLocation { get { return _nominalXLocation; } set { _nominalXLocation = value; } }

            private float _nominalYLocation;
            [System.ComponentModel.DisplayName("Nominal Y location (mm from idle)")]
            public float NominalYLocation { get { return _nominalYLocation; } set { _nominalYLocation = value; } }

            private float _nominalZLocation;
            [System.ComponentModel.DisplayName("Nominal Z location (mm from idle)")]
            public float NominalZLocation { get { return _nominalZLocation; } set { _nominalZLocation = value; } }

            public override string ToString()
            {
                return "Handler - Calibrate Position";
            }

            /// <summary>
            /// Used by CreateNew: a new step starts at the unknown location with all nominal values
            /// at zero, and dna2 is stored after the empty constructor runs.
            /// </summary>
            public CalibrateHandlerStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
                LocationToTrain = CalibratedPositions_e.HandlerLocationUnknown;
                NominalXLocation = 0;
                NominalYLocation = 0;
                NominalZLocation = 0;
            }

            /// <summary>
            /// Required by XmlSerializer; leaves _dna2 null until the factory sets it.
            /// </summary>
            public CalibrateHandlerStepPrototype()
            {
            }

            #region IStepPrototype Members

            /// <summary>
            /// The visitor is not used; the step receives the prototype's current values.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var instantiatedStep = new CalibrateHandlerStep(_dna2, Simulation, LocationToTrain, NominalXLocation, NominalYLocation, NominalZLocation);

                return instantiatedStep;
            }

            /// <summary>
            /// Structure data for saving between runs
            /// </summary>
            /// <param name="dataStream">stream to put persistent data into</param>
            /// <param name="fileServices">interface for saving any file references to step factory</param>
            /// <remarks>This interface is used when the step sequence is not running.  It is used when saving the sequence</remarks>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer prototypeSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CalibrateHandlerStepPrototype));

                prototypeSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
