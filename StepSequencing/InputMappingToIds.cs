/*
 * Walks a sequence tree and, for each step node, records which steps feed its named inputs and
 * which of their outputs they use, with every step given by the integer ID from a supplied
 * step-to-ID map. Context and set nodes only recurse, so step nodes are the only place where
 * entries are added. After the traversal, MapStepIdToMappings maps each visited step's ID to an
 * array of InputMapping records.
 */
using System;
using System.Collections.Generic;
using static StepSequencing.Sequence;

namespace StepSequencing
{
    class InputMappingToIds : Sequence.ISequenceNodeTraveller
    {
        private readonly IReadOnlyDictionary<Sequence.StepNode, Int32> _mapStepToId;
        private readonly Dictionary<Int32, InputMapping[]> _mapStepIdToMappings = new Dictionary<int, InputMapping[]>();
        public IReadOnlyDictionary<Int32, InputMapping[]> MapStepIdToMappings => _mapStepIdToMappings;

        public InputMappingToIds(IReadOnlyDictionary<Sequence.StepNode, Int32> mapStepToId)
        {
            _mapStepToId = mapStepToId;
        }

        public class InputMapping
        {
            public readonly Int32 SourceId;
            public readonly String SourceOutputName;
            public readonly String InputName;
            public InputMapping(Int32 sourceId, String sourceOutputName, String inputName)
            {
                this.SourceId = sourceId;
                this.SourceOutputName = sourceOutputName;
                this.InputName = inputName;
            }
        }

        /// <summary>
        /// A context node is passed on as a set node, so its children are walked and it adds no
        /// entry of its own.
        /// </summary>
        public void ReceiveContextNode(ContextNode contextNode)
        {
            ReceiveSetNode(contextNode);
        }

        public void ReceiveStepNode(StepNode stepNode)
        {
            // The capacity is the number of declared inputs, which is an upper bound because
            // inputs whose source has no ID are dropped.
            List<InputMapping> listMapping = new List<InputMapping>(stepNode.InputsMapping.Count);

            foreach (var inputMapping in stepNode.InputsMapping)
            {
                // An input whose source step is missing from the ID map is skipped, and the step
                // gets no mapping for that input.
                if (_mapStepToId.ContainsKey(inputMapping.Value.Source))
                {
                    InputMapping mapping = new InputMapping(_mapStepToId[inputMapping.Value.Source], inputMapping.Value.OutputName, inputMapping.Key);
                    listMapping.Add(mapping);
                }
            }
            

            // Dictionary.Add throws if the same step is reached twice, and the indexer throws if
            // the step itself has no ID.
            _mapStepIdToMappings.Add(_mapStepToId[stepNode], listMapping.ToArray());
        }

        public void ReceiveSetNode(SetNode setNode)
        {
            setNode.Transverse(this);
        }
    }
}
