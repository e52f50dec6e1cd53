/*
 * Runs a group of child nodes inside an opened device context. Execute opens the context, hands
 * each child in order to the observer through PrepareExecute, and closes the context afterwards. A
 * stop notification raised during the run skips the children not yet started. Travel and OnTravel
 * let a RenderedSequenceTraveller reach this node and, if it chooses, its children.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NLog;
using System;
using StepInterfaces;

namespace StepSequencing
{
    /// <summary>
    /// Represents an IDeviceContext with children in the sequence.
    /// </summary>  
    public class RenderedContextNode : RenderedSetNodeBase
    {
		public readonly IDeviceContext DeviceContext;
		public readonly Sequence.ContextNode SourceNode;
		public override Sequence.Node SourceSequenceNode
		{
			get
			{
				return SourceNode;
			}
		}
		internal RenderedContextNode(IDeviceContext deviceContext, IEnumerable<RenderedSequenceNode> children, Sequence.ContextNode sourceNode)
			: base (children)
		{
			DeviceContext = deviceContext;
			SourceNode = sourceNode;
		}
		/// <summary>
		/// Dispatches to the traveller's context-node handler, and the traveller decides whether to
		/// descend by calling Travel.
		/// </summary>
		internal override void OnTravel(RenderedSequenceTraveller traveller)
		{
			traveller.EnterContextNode(this);
		}
		public override void Travel(RenderedSequenceTraveller traveller)
		{
			foreach (var child in Children)
				child.OnTravel(traveller);
		}
		internal override async Task PrepareExecute(ExecutionObserver observer)
		{
			await observer.OnExecuteContextNode(this);
		}

		/// <summary>
		/// Exceptions from children are logged and not rethrown, so Close is still reached after a
		/// failing child.
		/// </summary>
		public override async Task Execute(ExecutionObserver observer)
		{
			bool breakExecution = false;
			await DeviceContext.Open();
			breakExecution = false;
			Action onStopNotification = () => breakExecution = true;
			Interruption.OnStopNotification += onStopNotification;
			try
			{
				try
				{
					foreach (var child in Children)
					{
						if (breakExecution)
							break;
						await child.PrepareExecute(observer);
					}
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
			finally
			{
				Interruption.OnStopNotification -= onStopNotification;
			}
			await DeviceContext.Close();
		}

		static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    }
}
