/*
 * Base for executable nodes of a rendered sequence; subclasses update State through
 * ChangeExecutionState, which notifies ExecutionStateChanged subscribers, and Reset returns to
 * NotExecuted.
 */
namespace StepSequencing
{
	using System.Threading.Tasks;

	public abstract class RenderedSequenceNode
	{
		public abstract Sequence.Node SourceSequenceNode { get; }

		internal abstract void OnTravel(RenderedSequenceTraveller traveller);
		public abstract void Travel(RenderedSequenceTraveller traveller);
		internal abstract Task PrepareExecute(ExecutionObserver observer);
		public abstract Task Execute(ExecutionObserver observer);

		public event System.EventHandler<ExecutionState> ExecutionStateChanged;
		public ExecutionState State { get; private set; }
		protected void ChangeExecutionState(ExecutionState state)
		{
			State = state;
			// The handler is copied to a local so an unsubscribe between the null check and the
			// call cannot cause a null invocation.
			var handler = ExecutionStateChanged;
			if (handler != null)
			{
				handler(this, State);
			}
		}

		public virtual void Reset()
		{
			ChangeExecutionState(ExecutionState.NotExecuted);
		}

		public bool ExecutionBypass { get; set; }
	}
}
