/*
 * MEF-exported factory for the message step. Its prototype keeps the text, caption, icon, button
 * set and expected answer, and it is saved and loaded with XmlSerializer. Instantiate builds the
 * step and then lets it declare its own output on the visitor.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof(IStepFactory))]
    public class DisplayMessageStepFactory : IStepFactory
    {
        public string Description => DisplayMessageStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            var prototype = new DisplayMessageStepPrototype();
            return prototype;
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var formatter = new XmlSerializer(typeof(DisplayMessageStepPrototype));
            // Deserialize already returns this prototype type, so the cast only narrows the static
            // type.
            return formatter.Deserialize(dataStream) as DisplayMessageStepPrototype;
        }

        public class DisplayMessageStepPrototype : IStepPrototype
        {
            [DisplayName("Message Text")]
            [DefaultValue("Message")]
            public string MessageText { get; set; }

            [DisplayName("Message Box Caption")]
            [DefaultValue("Message")]
            public string MessageBoxCaption { get; set; }

            /// <summary>
            /// XmlSerializer leaves out a property that equals its DefaultValue; on reading, a
            /// missing element keeps the constructor's value.
            /// </summary>
            [DisplayName("Message Box Icon")]
            [DefaultValue(DisplayMessageStep.MessageBoxIcon.Information)]
            public DisplayMessageStep.MessageBoxIcon MessageBoxIcon { get; set; }

            [DisplayName("Message Box Type")]
            [DefaultValue(MessageBoxButtons.OK)]
            public MessageBoxButtons MessageBoxType { get; set; }

            /// <summary>
            /// Has no DefaultValue, so it is always written. It decides which answer passes only
            /// for box types other than OK and OKCancel.
            /// </summary>
            [DisplayName("Passing response")]
            public bool PasingResponse { get; set; }

            public override string ToString()
            {
                return DisplayMessageStep.StepDescription;
            }

            /// <summary>
            /// A new step is an informational OK box expecting a positive answer, which declares no
            /// output.
            /// </summary>
            public DisplayMessageStepPrototype()
            {
                MessageText = "Hello World!";
                MessageBoxCaption = "Message";
                MessageBoxIcon = DisplayMessageStep.MessageBoxIcon.Information;
                MessageBoxType = MessageBoxButtons.OK;
                PasingResponse = true;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new DisplayMessageStep(MessageText, MessageBoxCaption, MessageBoxIcon,
                    MessageBoxType, PasingResponse);
                // Must run before the step is returned so the "User Response" output exists when
                // the sequence is wired up.
                step.GetOutputs(visitor);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var formatter = new XmlSerializer(typeof(DisplayMessageStepPrototype));
                formatter.Serialize(dataStream, this);
            }
        }
    }
}
