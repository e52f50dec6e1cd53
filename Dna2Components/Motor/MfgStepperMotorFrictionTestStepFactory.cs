/*
 * Builds motor friction-test steps for the step framework. CreateNew hands out a prototype with
 * default settings, and Deserialize reads one from XML and attaches the factory's Dna2 handle. The
 * nested prototype holds the editable settings, writes itself back to XML and creates the step
 * through Instantiate. The Dna2 handle is never written to XML, so a prototype read from a stream
 * only gets it from the Dna2 setter.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.Motor
{
    /// <summary>
    /// IStepFactory for <see cref="MfgStepperMotorFrictionTestStepFactory"/>
    /// </summary>
    /// <seealso cref="StepInterfaces.IStepFactory" />
    public class MfgStepperMotorFrictionTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Gets a description of what this does.
        /// </summary>
        /// <value>The description.</value>
        public string Description => MfgStepperMotorFrictionTestStep.StepDescription;

        internal MfgStepperMotorFrictionTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates the new version of <see cref="MfgStepperMotorFrictionTestStepPrototype"/>
        /// </summary>
        /// <returns>New instance of <see cref="IStepPrototype"/></returns>
        public IStepPrototype CreateNew()
        {
            return new MfgStepperMotorFrictionTestStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes a step instance from the dataStream
        /// </summary>
        /// <param name="dataStream">The dataStream, typically in the form of a file</param>
        /// <param name="fileServices">Provides the ability to load data from separate files using a provided filename</param>
        /// <returns>New step from the stream</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MfgStepperMotorFrictionTestStepPrototype));
            MfgStepperMotorFrictionTestStepPrototype deserializedStep = serializer.Deserialize(dataStream)
                as MfgStepperMotorFrictionTestStepPrototype;
            // The stream carries no device handle, so it must be set here before Instantiate
            // passes it to the step.
            deserializedStep.Dna2 = _dna2;
            return deserializedStep;
        }

        /// <summary>
        /// Concrete implementation of IStepPrototype
        /// </summary>
        public class MfgStepperMotorFrictionTestStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            /// <summary>
            /// This property is write-only and internal, which keeps the serializer from writing
            /// it.
            /// </summary>
            internal Dna2 Dna2
            {
                set => _dna2 = value;
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Axis to test")]
            public Dna2DLib.Axes AxisToTest { get; set; }
            /// <summary>
            /// This is a percent value that the step divides by 100. The default of 30 scales the
            /// acceleration, deceleration and run K values to 0.3 times their read values, and they
            /// are restored when the test ends.
            /// </summary>
            [DisplayName("Percentage of K Values")]
            public float PercentageOfKValues { get; set; }
            /// <summary>
            /// The step adds this to NegativeDistance and converts the sum to microsteps to get the
            /// length of each back-and-forth sweep.
            /// </summary>
            [DisplayName("Distance away from home (mm)")]
            public uint PositiveDistance { get; set; }
            /// <summary>
            /// This is the distance the step first moves away from the home switch. With the
            /// default of 0, its MoveAxis returns AxisSettled without moving.
            /// </summary>
            [DisplayName("Distance past home (mm)")]
            public uint NegativeDistance { get; set; }
            /// <summary>
            /// The step divides each sweep's microsteps by this count with integer division and
            /// drops any remainder.
            /// </summary>
            [DisplayName("Number of chunks")]
            public uint NumberOfChuncks { get; set; }

            public override string ToString()
            {
                return MfgStepperMotorFrictionTestStep.StepDescription;
            }

            public MfgStepperMotorFrictionTestStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor. XML elements that are
            /// present overwrite these defaults.
            /// </summary>
            public MfgStepperMotorFrictionTestStepPrototype()
            {
                AxisToTest = Dna2DLib.Axes.TransporterCart;
                PercentageOfKValues = 30f;
                PositiveDistance = 20;
                NegativeDistance = 0;
                NumberOfChuncks = 1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The settings are value types copied at this call, so later edits to the
                // prototype do not change this step.
                MfgStepperMotorFrictionTestStep step = new MfgStepperMotorFrictionTestStep(_dna2,
                     AxisToTest,
                     PercentageOfKValues,
                     PositiveDistance,
                     NegativeDistance,
                     NumberOfChuncks,
                     Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MfgStepperMotorFrictionTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
