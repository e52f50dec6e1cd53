/*
 * Snapshots a step node's output values into a read-only name-to-value map, reading boolean,
 * double, integer and string outputs in that order; any other node kind yields an empty map.
 */
using StepSequencing;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace SequenceEngine
{
    public static class StepOutputsExtractor
    {
        public static IReadOnlyDictionary<string, object> GetOutputs(RenderedSequenceNode node)
        {
            var outputs = new Dictionary<string, object>();
            {
                // Nodes that are not a RenderedStepNode skip every loop, so the caller gets an
                // empty map rather than null.
                var stepNode = node as RenderedStepNode;
                if (stepNode != null)
                {
                    foreach (var output in stepNode.OutputStorage.BooleanOutputs)
                    {
                        // A name repeated across the four groups keeps its first value: if a
                        // boolean and a string are both called "x", the boolean value is stored
                        // and the string's Get is never called.
                        if (!outputs.ContainsKey(output.Key))
                        {
                            outputs[output.Key] = output.Value.Get();
                        }
                    }

                    foreach (var output in stepNode.OutputStorage.DoubleOutputs)
                    {
                        if (!outputs.ContainsKey(output.Key))
                        {
                            outputs[output.Key] = output.Value.Get();
                        }
                    }

                    foreach (var output in stepNode.OutputStorage.IntegerOutputs)
                    {
                        if (!outputs.ContainsKey(output.Key))
                        {
                            outputs[output.Key] = output.Value.Get();
                        }
                    }

                    foreach (var output in stepNode.OutputStorage.StringOutputs)
                    {
                        if (!outputs.ContainsKey(output.Key))
                        {
                            outputs[output.Key] = output.Value.Get();
                        }
                    }
                }
            }

            // The dictionary is built fresh for each call, and each value is read through Get at
            // that moment.
            return new ReadOnlyDictionary<string, object>(outputs);
        }
    }
}
