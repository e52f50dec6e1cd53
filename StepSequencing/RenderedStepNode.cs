/*
 * Wraps one step together with the storage for its outputs, and tracks the step's execution state.
 * Execute runs the step, pulls its outputs into OutputStorage and records success or failure, and
 * Reset clears both. Write and Read persist the state and stored outputs to a stream, and Read
 * expects the exact layout that Write produces.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using StepInterfaces;
using NLog;
using StepUtilities;

namespace StepSequencing
{
	/// <summary>
	/// Represents a particular Step instance in the sequence with loaded persistent outputs.
	/// </summary>
	public class RenderedStepNode : RenderedSequenceNode
	{
		const int StorageVersion = 1;

		static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		public readonly IStep Step;
		public readonly Sequence.StepNode SourceNode;
		public readonly OutputsStorage OutputStorage;

		public override Sequence.Node SourceSequenceNode
		{
			get
			{
				return SourceNode;
			}
		}
		internal RenderedStepNode(IStep step, Sequence.StepNode sourceNode, OutputsStorage outputStorage)
		{
			Step = step;
			SourceNode = sourceNode;
			OutputStorage = outputStorage;
		}
		/// <summary>
		/// Clears the stored outputs together with the state, so a reset node reports NotExecuted
		/// and holds no leftover values.
		/// </summary>
		public override void Reset()
		{
			OutputStorage.ResetAll();
			ChangeExecutionState(ExecutionState.NotExecuted);
		}
		/// <summary>
		/// Step nodes have no children, so travelling them does nothing.
		/// </summary>
		public override void Travel(RenderedSequenceTraveller traveller) { }
		internal override void OnTravel(RenderedSequenceTraveller traveller)
		{
			traveller.EnterStepNode(this);
		}
		internal override async Task PrepareExecute(ExecutionObserver observer)
		{
			await observer.OnExecuteStepNode(this);
		}
		/// <summary>
		/// Outputs are pulled only after Step.Execute completes. On any exception the node becomes
		/// Faulted and the exception is rethrown to the caller.
		/// </summary>
		public override async Task Execute(ExecutionObserver observer)
		{
			try
			{
				ChangeExecutionState(ExecutionState.Executing);
				await Step.Execute();
				OutputStorage.PullAll();
				ChangeExecutionState(ExecutionState.Succeeded);
			}
			catch (Exception e)
			{
				Logger.Fatal("ExecutionState.Faulted", e);
				ChangeExecutionState(ExecutionState.Faulted);
				throw;
			}
		}

		public void Read(Stream stream)
		{
			// The reader is opened with leaveOpen true, so the stream is still usable by
			// OutputStorage.Read and by the caller after the reader is disposed.
			using (var reader = new BinaryReader(stream, Encoding.Default, true))
			{
				int version = reader.ReadInt32();
				ChangeExecutionState((ExecutionState)reader.ReadInt32());
				OutputStorage.Read(stream);
			}
		}

		public void Write(Stream stream)
		{
			using (var writer = new BinaryWriter(stream, Encoding.Default, true))
			{
				// Layout is a 32-bit version, then the 32-bit state, then whatever OutputStorage
				// writes, in the same order Read consumes it.
				writer.Write(StorageVersion);
				writer.Write((int)State);
				OutputStorage.Write(stream);
			}
		}
	}
}
