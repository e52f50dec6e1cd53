/*
 * Registers the delay step with the step framework through a MEF export. The factory hands out a
 * prototype with default settings or reads one back from XML. The prototype's public properties
 * are the editable, saved settings, and Instantiate turns them into a DelayStep. Instantiate also
 * declares the step's bool result as an output.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof(IStepFactory))]
    public class DelayStepFactory : IStepFactory
    {
        public string Description => DelayStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new DelayStepStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var formatter = new XmlSerializer(typeof(DelayStepStepPrototype));
            return formatter.Deserialize(dataStream) as IStepPrototype;
        }

        public class DelayStepStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer leaves out a property whose value equals its DefaultValue. On reading,
            /// a missing element keeps whatever the constructor set.
            /// </summary>
            [DefaultValue(0)]
            [DisplayName("Delay in miliseconds")]
            public int DelayTimeMs { get; set; }

            [DefaultValue("Delay")]
            [DisplayName("Window caption")]
            public string Caption { get; set; }

            [DefaultValue("Please wait...")]
            [DisplayName("Delay message")]
            public string Message { get; set; }

            [DefaultValue(true)]
            [DisplayName("Show countdown")]
            public bool ShowCountdown { get; set; }

            [DisplayName("Can cancel step")]
            [DefaultValue(true)]
            public bool CanCancel { get; set; }

            public override string ToString()
            {
                return DelayStep.StepDescription;
            }

            /// <summary>
            /// These values match the DefaultValue attributes above. A value left out of saved XML
            /// therefore reloads as the same value; if the two disagreed, a saved default would
            /// come back changed.
            /// </summary>
            public DelayStepStepPrototype()
            {
                DelayTimeMs = 0;
                Caption = "Delay";
                Message = "Please wait...";
                ShowCountdown = true;
                CanCancel = true;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new DelayStep(DelayTimeMs, Caption, Message, ShowCountdown, CanCancel);
                // The lambda captures the step, so the output is read when queried: false before
                // Execute, then true only for a wait that was not canceled.
                visitor.DeclareBoolOutput(() => step.GetOutputResult(), "Step completed");
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var formatter = new XmlSerializer(typeof(DelayStepStepPrototype));
                formatter.Serialize(dataStream, this);
            }
        }
    }
}
