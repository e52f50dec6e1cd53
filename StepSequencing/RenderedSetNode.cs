/*
 * Holds ordered child lists for set-like nodes and runs those children in order.
 * RenderedSetNodeBase copies the children into its own list at construction. RenderedSetNode adds
 * traversal and execution: each child is handed to the observer through PrepareExecute, and a stop
 * notification skips any child not yet started.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NLog;
using System;
using StepInterfaces;

namespace StepSequencing
{
    /// <summary>
    /// Allows subclasses to store children with varying names.
    /// </summary>
    public abstract class RenderedSetNodeBase : RenderedSequenceNode
    {
		public readonly IReadOnlyList<RenderedSequenceNode> Children;

		internal RenderedSetNodeBase(IEnumerable<RenderedSequenceNode> children)
		{
			// Copying into a new list means later changes to the passed sequence do not alter
			// Children.
			Children = new List<RenderedSequenceNode>(children);
		}
	}


    /// <summary>
    /// An ordered list of other RenderedNodes.
    /// </summary>
    public class RenderedSetNode : RenderedSetNodeBase
    {
		public readonly Sequence.SetNode SourceNode;
		public override Sequence.Node SourceSequenceNode
		{
			get
			{
				return SourceNode;
			}
		}
		internal RenderedSetNode(IEnumerable<RenderedSequenceNode> children, Sequence.SetNode sourceNode)
			: base(children)
		{
			SourceNode = sourceNode;
		}
		internal override void OnTravel(RenderedSequenceTraveller traveller)
		{
			traveller.EnterSetNode(this);
		}
		public override void Travel(RenderedSequenceTraveller traveller)
		{
			foreach (var child in Children)
				child.OnTravel(traveller);
		}
		internal override async Task PrepareExecute(ExecutionObserver observer)
		{
			await observer.OnExecuteSetNode(this);
		}

		public override async Task Execute(ExecutionObserver observer)
		{
			bool breakExecution = false;
			Action onStopNotification = () => breakExecution = true;
			// The flag is only checked between children, so a stop lets the running child finish.
			// The handler is removed in finally so it does not outlive this call.
			Interruption.OnStopNotification += onStopNotification;
			try
			{
				foreach (var child in Children)
				{
					if (breakExecution)
						break;
					await child.PrepareExecute(observer);
				}
			}
			finally
			{
				Interruption.OnStopNotification -= onStopNotification;
			}
		}
	}
}
