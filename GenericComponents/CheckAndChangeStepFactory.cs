/*
 * Exposes CheckAndChangeStep to a MEF composition as an IStepFactory and keeps its editable
 * settings in a nested prototype. CreateNew returns a prototype with an empty value name, and
 * Deserialize rebuilds one from XML written by the prototype's Serialize. Instantiate builds the
 * step, asks the visitor for its double input and registers the step's two getters as outputs,
 * which hold values only after the step has executed.
 */
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Composition;
using StepInterfaces;

namespace GenericComponents
{
    [Export(typeof (IStepFactory))]
    public class CheckAndChangeStepFactory : IStepFactory
    {
        public string Description
        {
            get { return CheckAndChangeStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new CheckAndChangeStepPrototype();
        }

        /// <summary>
        /// XmlSerializer throws on XML it can't read instead of returning another type, so the as
        /// cast only passes the result through.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof (CheckAndChangeStepPrototype));
            var res = xmlSerializer.Deserialize(dataStream) as CheckAndChangeStepPrototype;
            return res;
        }

        public class CheckAndChangeStepPrototype : IStepPrototype
        {
            #region Members and construction

            private bool _simulation;
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            private string _valueName;
            [DisplayName("Name of the value")]
            public string ValueName
            {
                get { return _valueName; }
                set { _valueName = value; }

            }

            #endregion

            public override string ToString()
            {
                return CheckAndChangeStep.StepDescription;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor, and the empty default
            /// keeps ValueName non-null when the XML has no ValueName element.
            /// </summary>
            public CheckAndChangeStepPrototype()
            {
                ValueName = "";
            }

            #region Instantiation

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CheckAndChangeStep(visitor.DeclareDoubleInput("Input value"), ValueName, Simulation);
                // The getters are passed as delegates, so each value is read when the flow asks
                // for it rather than now; the Ignore flag is the main output.
                visitor.DeclareBoolOutput(step.GetOutputIgnore, "Change Ignored", isMainOutput: true);
                visitor.DeclareDoubleOutput(step.GetOutputValue, "Output value", true);
                return step;
            }

            #endregion

            #region Serialization

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof (CheckAndChangeStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
