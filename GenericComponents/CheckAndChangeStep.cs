/*
 * Lets the user review and edit a double input in a modal dialog, then stores the outcome in two
 * fields that the output getters return. Execute must run before GetOutputIgnore and
 * GetOutputValue are read; until then they return false and 0.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class CheckAndChangeStep : IStep
    {
        public const string StepDescription = "Show/Change input value";

        #region Members and construction

        IInputSource<double> _input;
        private readonly string _valueName;
        private bool _ignore;
        private double _value;
        private bool _simulation;

        public CheckAndChangeStep(IInputSource<double> input, string valueName, bool simulation)
        {
            _input = input;
            _valueName = valueName;
            _simulation = simulation;
        }

        #endregion

        public bool GetOutputIgnore()
        {
            return _ignore;
        }

        public double GetOutputValue()
        {
            return _value;
        }

        #region Formal execution

        /// <summary>
        /// Blocks until the dialog closes and then returns an already completed task. Both text
        /// fields start with the input's text, so confirming without edits gives back the input
        /// value.
        /// </summary>
        public Task Execute()
        {
            var form = new FormCheckAndChange
            {
                CurrentValue = _input.Get().ToString(),
                ValueName = _valueName,
                NewValue = _input.Get().ToString()
            };
            var result = form.ShowDialog();
            // Cancel stops the step by throwing before either field is assigned, so both outputs
            // keep their earlier values.
            if (result == DialogResult.Cancel)
                throw new StepCanceledException(StepDescription);
            _ignore = result == DialogResult.Ignore;
            // Double.Parse reads the text in the current culture and throws on text it can't read,
            // after _ignore has already been set.
            _value = Double.Parse(form.NewValue);
  
            return Task.FromResult<object>(null);
        } 

        #endregion
    }
}
