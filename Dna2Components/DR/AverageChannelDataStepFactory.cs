/*
 * Factory and XML-serializable prototype for the single-channel data step. The prototype stores
 * the simulation flag, the peak data folder and the selected channel. Instantiate builds an
 * AverageChannelDataStep and registers its GetSelectedChannelData method with the visitor as a
 * double output named Channel data (counts), so later steps read the value that Execute stored.
 * Dna2 is not written to the XML and is attached again after deserialization.
 */
using System;
using System.IO;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Dna2DLib;

namespace Dna2Components.DR
{
    public class AverageChannelDataStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => AverageChannelDataStep.StepDescription;
        internal AverageChannelDataStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new AverageChannelDataStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AverageChannelDataStepPrototype));
            // The deserialized prototype has no Dna2 until it is assigned here.
            var instance = serializer.Deserialize(dataStream) as AverageChannelDataStepPrototype;
            instance.Dna2 = _dna2;
            return instance;
        }

        public class AverageChannelDataStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute()]
            public bool Simulation { get; set; }

            [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            [DisplayName("PeakData Folder Location")]
            public string PeakFolderLoc { get; set; }

            /// <summary>
            /// Picks which of the five channel slots the step returns.
            /// </summary>
            [DisplayName("MPPC Type (FAM, HEX, RED, NIR, CHANNEL_5")]
            public ChannelType ChannelTypeSelected { get; set; }
            public AverageChannelDataStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }
            /// <summary>
            /// Parameterless constructor needed by XmlSerializer; sets Channel_1 as the default.
            /// </summary>
            public AverageChannelDataStepPrototype()
            {
                ChannelTypeSelected = ChannelType.Channel_1;
            }

            public override string ToString()
            {
                return AverageChannelDataStep.StepDescription;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                AverageChannelDataStep averageChannelDataStep = new AverageChannelDataStep(
                    _dna2, 
                    Simulation,
                    ChannelTypeSelected,
                    PeakFolderLoc);

                // Registers the method rather than its current value, so the output reflects the
                // snapshot taken when Execute runs.
                visitor.DeclareDoubleOutput(averageChannelDataStep.GetSelectedChannelData, "Channel data (counts)", true);

                return averageChannelDataStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AverageChannelDataStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

}
