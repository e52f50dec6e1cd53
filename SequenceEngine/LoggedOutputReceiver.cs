/*
 * Collects named step results of five value types into one dictionary, keeping the first value
 * reported for each name and exposing the collection as a read-only view.
 */
using StepSequencing;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace SequenceEngine
{
    public sealed class LoggedOutputReceiver : StepResultsReceiver
    {
        /// <summary>
        /// Each read wraps the live dictionary without copying it, so a view taken earlier still
        /// shows results received later.
        /// </summary>
        public IReadOnlyDictionary<string, object> Outputs => new ReadOnlyDictionary<string, object>(_outputs);

        public void ReceiveDoubleResult(string name, Func<double> output)
        {
            // First write wins: a repeated name neither overwrites the stored value nor invokes
            // its delegate, and every Receive method uses the same check.
            if (!_outputs.ContainsKey(name))
            {
                _outputs[name] = output();
            }
        }

        public void ReceiveStringResult(string name, Func<string> output)
        {
            if (!_outputs.ContainsKey(name))
            {
                // A null string result is stored as empty text.
                _outputs[name] = output() ?? string.Empty;
            }
        }

        public void ReceiveIntegerResult(string name, Func<int> output)
        {
            if (!_outputs.ContainsKey(name))
            {
                _outputs[name] = output();
            }
        }

        public void ReceiveUIntegerResult(string name, Func<uint> output)
        {
            if (!_outputs.ContainsKey(name))
            {
                _outputs[name] = output();
            }
        }

        public void ReceiveBooleanResult(string name, Func<bool> output)
        {
            if (!_outputs.ContainsKey(name))
            {
                _outputs[name] = output();
            }
        }

        #region private data

        private Dictionary<string, object> _outputs = new Dictionary<string, object>();

        #endregion

    }
}
