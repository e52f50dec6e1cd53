/*
 * Offers the bootloader-check step to the host as an exported IStepFactory, and saves and loads
 * its settings as XML. The factory hands out prototypes, either new with defaults or read back
 * from a stream. A prototype holds the two editable flags. When instantiated, it declares a fixed
 * list of named boolean inputs on the visitor and passes their sources, with the flags, into a new
 * CheckBootloadersStep. Serialize and Deserialize use the same XmlSerializer type, so a saved
 * prototype is restored through its public properties.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace GenericComponents
{
    /// <summary>
    /// The MEF export lets composition find this factory alongside every other part exported as
    /// IStepFactory.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class CheckBootloadersStepFactory : IStepFactory
    {
        #region IStepFactory

        public string Description => CheckBootloadersStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            var returnStep = new CheckBootloadersStepPrototype();
            return returnStep;
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var returnStep = new XmlSerializer(typeof(CheckBootloadersStepPrototype));
            // XmlSerializer throws on malformed XML, and the `as` cast yields null if the root
            // object is not this prototype type.
            var result = returnStep.Deserialize(dataStream) as CheckBootloadersStepPrototype;
            return result;
        }

        #endregion

        public class CheckBootloadersStepPrototype : IStepPrototype
        {
            [DisplayName(@"Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// The property name is the XML element name, so renaming it would leave earlier saved
            /// files unable to restore this setting.
            /// </summary>
            [DisplayName("Display \"No Bootloader Upgraded\" Message")]
            public bool displayBootloaderNotUpdated { get; set; }

            public override string ToString()
            {
                return CheckBootloadersStep.StepDescription;
            }

            public CheckBootloadersStepPrototype()
            {
                // XmlSerializer runs this parameterless constructor before applying saved values,
                // so elements missing from a file keep these defaults.
                Simulation = false;
                displayBootloaderNotUpdated = true;
            }

            #region IStepPrototype

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Declares 19 boolean inputs by name, in this order, and each one adds at most one
                // to the step's upgrade count.
                var returnStep = new CheckBootloadersStep(Simulation, displayBootloaderNotUpdated,
                    visitor.DeclareBoolInput("DGLC"),
                    visitor.DeclareBoolInput("DGFC"),
                    visitor.DeclareBoolInput("TCLC"),
                    visitor.DeclareBoolInput("TCEjector"),
                    visitor.DeclareBoolInput("DRX"),
                    visitor.DeclareBoolInput("DRY"),
                    visitor.DeclareBoolInput("DRZ"),
                    visitor.DeclareBoolInput("PP1"),
                    visitor.DeclareBoolInput("PP2"),
                    visitor.DeclareBoolInput("LEDDrive"),
                    visitor.DeclareBoolInput("DRFC"),
                    visitor.DeclareBoolInput("HX"),
                    visitor.DeclareBoolInput("HY"),
                    visitor.DeclareBoolInput("HZ"),
                    visitor.DeclareBoolInput("EntryHotel"),
                    visitor.DeclareBoolInput("ExitHotel"),
                    visitor.DeclareBoolInput("BFC"),
                    visitor.DeclareBoolInput("FrontDoor"),
                    visitor.DeclareBoolInput("PCD")
                );
                return returnStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(CheckBootloadersStepPrototype));
                // Writes only public read/write properties, which here means the two flags.
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
