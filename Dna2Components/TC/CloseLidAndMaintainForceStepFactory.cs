/*
 * Creates and persists the close-lid step's settings. CreateNew makes a prototype with zero
 * forces, and Deserialize reads a prototype from XML, then reattaches the Dna2 handle, which the
 * XML does not hold. Instantiate builds a new CloseLidAndMaintainForceStep from the simulation
 * flag, forces and hold time stored at that moment.
 */
using Dna2DLib;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.TC
{
    public class CloseLidAndMaintainForceStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        internal CloseLidAndMaintainForceStepFactory( Dna2 dna2 )
        {
            _dna2 = dna2;
        }

        public string Description
        {
            // Matches CloseLidAndMaintainForceStep.StepDescription and the prototype's ToString
            // text.
            get { return "TC - Close Lid And Maintain Force"; }
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new CloseLidAndMaintainForceStepPrototype( _dna2 );
        }

        public StepInterfaces.IStepPrototype Deserialize( Stream dataStream, StepInterfaces.IDeserializeFileService fileServices )
        {
            XmlSerializer s = new XmlSerializer( typeof( CloseLidAndMaintainForceStepPrototype ) );
            // XmlSerializer builds the object through the parameterless constructor, so _dna2 is
            // null until the next line sets it.
            var ret = s.Deserialize( dataStream ) as CloseLidAndMaintainForceStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class CloseLidAndMaintainForceStepPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// The handle is private, so XmlSerializer, which writes only public fields and
            /// properties, leaves it out; Deserialize supplies it.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Write-only and internal, so the factory can inject the handle without exposing it as
            /// a serialized property.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region Properties

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// These public properties are the only values saved to XML; the display names carry
            /// the units.
            /// </summary>
            [DisplayName("Target force (lbf)")]
            public double TargetForce { get; set; }

            [DisplayName("Abort test force (lbf)")]
            public double AbortForce { get; set; }

            [DisplayName("Hold Time (sec)")]
            public UInt32 HoldTime { get; set; }

            #endregion Properties

            public override string ToString()
            {
                return "TC - Close Lid And Maintain Force";
            }

            #region Constructors

            public CloseLidAndMaintainForceStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// With the default abort force of 0, the first sample above 0 lb, say 0.5, ends the
            /// charting loop, and 0.5 &gt;= 0 then fails the step.
            /// </summary>
            public CloseLidAndMaintainForceStepPrototype()
            {
                TargetForce = 0.0;
                AbortForce = 0.0;
            }

            #endregion Constructors

            #region IStepPrototype Members

            /// <summary>
            /// Each call makes a fresh step from the current property values, so later edits do not
            /// affect steps already built.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new CloseLidAndMaintainForceStep(_dna2, TargetForce, AbortForce, HoldTime,
                    Simulation);

                return step;
            }

            /// <summary>
            /// Writes the same public properties that Deserialize reads back.
            /// </summary>
            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(CloseLidAndMaintainForceStepPrototype));
                s.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
