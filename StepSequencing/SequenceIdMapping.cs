using System;
using System.Collections.Generic;
using StepInterfaces;

namespace StepSequencing
{
    /// <summary>
    /// We latter create the rendered sequence. That process involves dependency injection.
    /// We want to avoid storing non-serializable objects on our rendered sequence.
    /// This class stores in a map the source nodes to their integral IDs.
    /// With this map, we locate the correct IStepExecutor and IStepFactory to assign to a given rendered selection.
    /// 
    /// Assuming the startingPoint is a topmost context, it will enumerate the sequence in the same way.
    /// 
    /// </summary>
    class SequenceIdMapping : Sequence.ISequenceNodeTraveller
    {
        private readonly Dictionary<Sequence.SetNode, Int32> _mapSetToId = new Dictionary<Sequence.SetNode, int>();
        public IReadOnlyDictionary<Sequence.SetNode, Int32> MapSetToId => _mapSetToId;

        private readonly Dictionary<Sequence.ContextNode, Int32> _mapContextToId = new Dictionary<Sequence.ContextNode, int>();
        public IReadOnlyDictionary<Sequence.ContextNode, Int32> MapContextToId => _mapContextToId;

        private readonly Dictionary<Sequence.StepNode, Int32> _mapStepToId = new Dictionary<Sequence.StepNode, int>();
        public IReadOnlyDictionary<Sequence.StepNode, Int32> MapStepToId => _mapStepToId;

        /// <summary>
        /// For the purpose of accessing executors from their factories, we need to map which context they belong to,
        /// and their local ID after the Unique process inside the context node.
        /// </summary>
        private readonly Dictionary<IStepFactory, Sequence.ContextNode> _mapStepFactoryToContext = new Dictionary<IStepFactory, Sequence.ContextNode>();
        public IReadOnlyDictionary<IStepFactory, Sequence.ContextNode> MapStepFactoryToContext => _mapStepFactoryToContext;

        private readonly Dictionary<IStepFactory, Int32> _mapStepFactoryToContextLocalId = new Dictionary<IStepFactory, int>();
        public IReadOnlyDictionary<IStepFactory, Int32> MapStepFactoryToContextLocalId => _mapStepFactoryToContextLocalId;

        /// <summary>
        /// Factory local IDs restart at 0 in each context and follow FactoriesUnique order; a
        /// factory shared by two contexts makes Add throw.
        /// </summary>
        public void ReceiveContextNode(Sequence.ContextNode contextNode)
        {
            int localStepFactoryId = 0;
            foreach (IStepFactory factory in contextNode.FactoriesUnique)
            {
                _mapStepFactoryToContext.Add(factory, contextNode);
                _mapStepFactoryToContextLocalId.Add(factory, localStepFactoryId++);
            }

            // Each ID is the map's count before insertion, so IDs are 0, 1, 2... in visit order,
            // and the same sequence always gets the same IDs.
            _mapContextToId.Add(contextNode, _mapContextToId.Count);
            // The context gets its ID before its children are traversed, so parents number lower
            // than their descendants.
            contextNode.Transverse(this);
        }

        public void ReceiveStepNode(Sequence.StepNode stepNode)
        {
            // Add throws if the same step node is reached twice.
            _mapStepToId.Add(stepNode, _mapStepToId.Count);
        }

        public void ReceiveSetNode(Sequence.SetNode setNode)
        {
            _mapSetToId.Add(setNode, _mapSetToId.Count);
            setNode.Transverse(this);
        }
    }
}
