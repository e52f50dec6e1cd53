/*
 * Flattens a rendered sequence into observers, one per step, context or set node in visit order,
 * each given its nesting depth, a step number and the shared engine.
 */
using System.Collections.Generic;
using SequenceEngine;
using SequenceEngine.Travellers;
using StepSequencing;
using static StepSequencing.Sequence;

namespace SequenceRunner
{
	public sealed class UnrollSequenceTraveller : RenderedSequenceTravellerBase
	{
		public UnrollSequenceTraveller(ExecutionEngine engine)
		{
			_engine = engine;
			_nodes = new List<RenderedNodeObserver>();
		}

		protected override void HandleStepNode(RenderedStepNode node)
		{
			_nodes.Add(new RenderedStepNodeObserver(node, CountParents(node), _stepNumber++, _engine));
		}

		protected override void HandleContextNode(RenderedContextNode node)
		{
			_nodes.Add(new RenderedContextNodeObserver(node, CountParents(node), _stepNumber++, _engine));
		}

		protected override void HandleSetNode(RenderedSetNode node)
		{
			_nodes.Add(new RenderedSetNodeObserver(node, CountParents(node), _stepNumber++, _engine));
		}

		public IEnumerable<RenderedNodeObserver> GetResult()
		{
			return _nodes;
		}

		private int CountParents(RenderedSequenceNode node)
		{
			// Starts at -1 so a node directly under the top set, which has no parent, gets depth
			// 0.
			int numParents = -1;

			SetNode parent = node.SourceSequenceNode.Parent;
			while (parent != null)
			{
				numParents++;
				parent = parent.Parent;
			} 

			return numParents;
		}

		private readonly ExecutionEngine _engine;
		private List<RenderedNodeObserver> _nodes;
		/// <summary>
		/// One counter for all node kinds, so numbering runs 1, 2, 3 in visit order.
		/// </summary>
		private int _stepNumber = 1;
	}
}
