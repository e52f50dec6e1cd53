/*
 * Keeps one step's typed output values in caches keyed by output name, and connects other steps'
 * inputs to those caches. A Builder takes a step node and the storages of preceding steps. The
 * step declares inputs and outputs through the Builder. Inputs resolve through the node's input
 * mapping to a cache in a preceding storage, and outputs become caches over the step's getter
 * functions. PullAll evaluates every getter into its cache and ResetAll clears them, while Write
 * and Read save and restore the cached values as a binary stream in a fixed section order.
 */
namespace StepSequencing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.IO;

	using NLog;

	using StepInterfaces;
	using static StepSequencing.FileServicesUtilities;

	public class OutputsStorage
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// The message dereferences node.Name and node.OriginatingFactory before the constructor
		/// body runs, so both must be non-null.
		/// </summary>
		public class OutputGetterNullException : Exception
		{
			public readonly string OutputName;
			public readonly Sequence.StepNode Node;

			public OutputGetterNullException(string outputName, Sequence.StepNode node) :
				base("Step named \"" + node.Name + "\"" +
					" of type \"" + node.OriginatingFactory.Description + "\"" +
					" provided a null getter for output \"" + outputName + "\"")
			{
				OutputName = outputName;
				Node = node;
			}
		}

		/// <summary>
		/// Raised from PullAll, which checks only string outputs for null; the other output types
		/// are value types.
		/// </summary>
		public class OutputValueNullException : Exception
		{
			public readonly string OutputName;
			public readonly Sequence.StepNode Node;

			public OutputValueNullException(string outputName, Sequence.StepNode node) :
				base("Step named \"" + node.Name + "\"" +
					" of type \"" + node.OriginatingFactory.Description + "\"" +
					" executed successfully but provided a null value for output \"" + outputName + "\"")
			{
				OutputName = outputName;
				Node = node;
			}
		}

		/// <summary>
		/// Lets PullAll and ResetAll loop over caches of different value types through one
		/// sequence.
		/// </summary>
		public interface IOutputCache
		{
			void Pull();
			void Reset();
		}

		/// <summary>
		/// Get never calls the retrieval function; it returns the value from the last Pull or Set,
		/// or default(T) (0, false or null) when nothing is cached.
		/// </summary>
		public class OutputCache<T> : IInputSource<T>, IOutputCache
		{
			private Func<T> _retrieval;
			private T _cache;
			private bool _cached = false;

			public OutputCache(Func<T> retrieval)
			{
				_retrieval = retrieval;
			}

			public void Pull()
			{
				_cache = _retrieval();
				_cached = true;
			}

			public void Set(T value)
			{
				_cache = value;
				_cached = true;
			}

			public void Reset()
			{
				// Only the flag is cleared; the old value stays in _cache but Get hides it until
				// the next Pull or Set.
				_cached = false;
			}

			public bool IsCached { get { return _cached; } }

			public T Get()
			{
				if (_cached)
					return _cache;
				else
					return default(T);
			}
		}

		public class Builder : IInstantiationVisitor, IInputDeclarer, IOutputDeclarer
		{
			/// <summary>
			/// An identifier goes to _unmappedInputs when the node has no mapping entry for it, and
			/// to _invalidlyMappedInputs when the entry exists but its source or output cannot be
			/// found.
			/// </summary>
			private readonly List<string> _unmappedInputs = new List<string>();
			private readonly List<string> _invalidlyMappedInputs = new List<string>();
			public IReadOnlyList<string> UnmappedInputs { get { return _unmappedInputs; } }
			public IReadOnlyList<string> InvalidlyMappedInputs { get { return _invalidlyMappedInputs; } }

			public OutputsStorage Storage { get; private set; }

			/// <summary>
			/// With a node name the convertor leaves unchanged, root "logs", ID 3 and name "Scan"
			/// give "logs/3 - Scan/" on a system whose separator is '/'; the result always ends in
			/// the separator.
			/// </summary>
			private static string DecorateLogPath(string rootPath, Sequence.StepNode node, int ID)
			{
				return Path.Combine(rootPath, ID.ToString() + " - " + UnallowedCharacterConvertor.ConvertToAllowedString(node.Name)) + Path.DirectorySeparatorChar;
			}

			private readonly IReadOnlyDictionary<Sequence.StepNode, OutputsStorage> _preceding;
			private readonly Sequence.StepNode _node;
			/// <summary>
			/// A null value here means no base log path is available, which DeclareLogPathInput
			/// records in _unmappedLogPathInput.
			/// </summary>
			private readonly OutputCache<string> _currentLogPathOutput;
			private bool _unmappedLogPathInput = false;
			public bool UnmappedLogPathInput { get { return _unmappedLogPathInput; } }
			private readonly Func<int> _getLogID;

			public Builder(IReadOnlyDictionary<Sequence.StepNode, OutputsStorage> preceding, Sequence.StepNode node, OutputCache<string> currentLogPathOutput, Func<int> getLogID)
			{
				_preceding = preceding;
				_node = node;
				_currentLogPathOutput = currentLogPathOutput;
				_getLogID = getLogID;

				// Storage exists before any declaration so that output declarations can fill its
				// dictionaries.
				Storage = new OutputsStorage(node);
			}

			IInputSource<string> IInstantiationVisitor.DeclareLogPathInput()
			{
				if (_currentLogPathOutput == null)
				{
					_unmappedLogPathInput = true;
					// A standalone cache is returned in place of null, so the step still holds a
					// usable source.
					return new OutputCache<string>(() => "");
				}
				else
				{
					// The ID is fixed once at declaration. The path is rebuilt from the current
					// base path on each Get, and its directory is created at that point; if
					// creation fails, the error is logged and the path is still returned.
					int ID = _getLogID();
					return new Sequence.InputSource<string> { Getter = () => {
						string decoratedPath = DecorateLogPath(_currentLogPathOutput.Get(), _node, ID);
						try
						{
							Directory.CreateDirectory(decoratedPath);
						}
						catch (Exception e)
						{
							string msg = "Could not create directory to log path \"" + decoratedPath + "\"";
							Log.Fatal(msg, e);
						}
						return decoratedPath;
					} };
				}
			}

			void IInstantiationVisitor.DeclareLogBasePathOutput(Func<string> func)
			{
				// Wraps the step's getter so the directory exists whenever the path is pulled; a
				// failed creation is ignored and the path is returned anyway.
				Func<string> tempFunc = () => { string path = func();
					try {
						Directory.CreateDirectory(path);
					} catch (Exception) { }

					return path; };
				Storage._logPathOutput = new OutputCache<string>(tempFunc);
			}

			/// <summary>
			/// On success the source step's own cache object is returned, so the input reads
			/// whatever that step last pulled. For example, a mapping of "gain" to source A and
			/// output "out" returns A's entry "out" in the dictionary picked by selector. On any
			/// failure the identifier is recorded and a fresh cache returns default(T).
			/// </summary>
			private IInputSource<T> DeclareInput<T>(Func<OutputsStorage, Dictionary<string, OutputCache<T>>> selector, string identifier)
			{
				Sequence.InputMapping mapping;
				if (_node.InputsMapping.TryGetValue(identifier, out mapping))
				{
					OutputsStorage storage;
					OutputCache<T> cache;
					// The mapping is treated as invalid when the source step is missing from
					// _preceding or when it has no output of that name and type.
					if (_preceding.TryGetValue(mapping.Source, out storage) && selector(storage).TryGetValue(mapping.OutputName, out cache))
					{
						return cache;
					}
					else
					{
						_invalidlyMappedInputs.Add(identifier);
					}
				}
				else
				{
					_unmappedInputs.Add(identifier);
				}

				return new OutputCache<T>(() => { return default(T); });
			}

			IInputSource<double> IInputDeclarer.DeclareDoubleInput(string identifier)
			{
				return DeclareInput(os => os._doubleOutputs, identifier);
			}

			IInputSource<string> IInputDeclarer.DeclareStringInput(string identifier)
			{
				return DeclareInput(os => os._stringOutputs, identifier);
			}

			IInputSource<bool> IInputDeclarer.DeclareBoolInput(string identifier)
			{
				return DeclareInput(os => os._booleanOutputs, identifier);
			}

			IInputSource<int> IInputDeclarer.DeclareIntInput(string identifier)
			{
				return DeclareInput(os => os._integerOutputs, identifier);
			}

			IInputSource<uint> IInputDeclarer.DeclareUIntInput(string identifier)
			{
				return DeclareInput(os => os._uintegerOutputs, identifier);
			}

			/// <summary>
			/// A null getter fails immediately, and Dictionary.Add throws if the identifier is
			/// already declared for this type.
			/// </summary>
			private void DeclareOutput<T>(Func<T> func, Dictionary<string, OutputCache<T>> storage, Func<StepResultsReceiver, Action<string, Func<T>>> converter, string identifier, bool logged)
			{
				if (func == null)
				{
					var except = new OutputGetterNullException(identifier, _node);
					Log.Error(except.Message);
					throw except;
				}

				var outputCache = new OutputCache<T>(func);
				storage.Add(identifier, outputCache);
				// The sender reads outputCache.Get() when it runs, so GetLoggedResults reports the
				// most recently pulled values rather than declaration-time ones.
				if (logged)
					Storage._loggedResultSenders.Add(receiver => converter(receiver)(identifier, () => outputCache.Get()));
			}

			void IOutputDeclarer.DeclareDoubleOutput(Func<double> func, string identifier, bool logged)
			{
				DeclareOutput(func, Storage._doubleOutputs, srr => srr.ReceiveDoubleResult, identifier, logged);
			}

			void IOutputDeclarer.DeclareStringOutput(Func<string> func, string identifier, bool logged)
			{
				DeclareOutput(func, Storage._stringOutputs, srr => srr.ReceiveStringResult, identifier, logged);
			}

			void IOutputDeclarer.DeclareBoolOutput(Func<bool> func, string identifier, bool logged)
			{
				DeclareOutput(func, Storage._booleanOutputs, srr => srr.ReceiveBooleanResult, identifier, logged);
			}

			void IOutputDeclarer.DeclareIntOutput(Func<int> func, string identifier, bool logged)
			{
				DeclareOutput(func, Storage._integerOutputs, srr => srr.ReceiveIntegerResult, identifier, logged);
			}

			void IOutputDeclarer.DeclareUIntOutput(Func<uint> func, string identifier, bool logged)
			{
				DeclareOutput(func, Storage._uintegerOutputs, srr => srr.ReceiveUIntegerResult, identifier, logged);
			}
		}

		internal OutputsStorage(Sequence.StepNode node)
		{
			_node = node;
		}

		public IReadOnlyDictionary<string, OutputCache<double>> DoubleOutputs { get { return _doubleOutputs; } }
		public IReadOnlyDictionary<string, OutputCache<int>> IntegerOutputs { get { return _integerOutputs; } }
		public IReadOnlyDictionary<string, OutputCache<string>> StringOutputs { get { return _stringOutputs; } }
		public IReadOnlyDictionary<string, OutputCache<bool>> BooleanOutputs { get { return _booleanOutputs; } }
		public OutputCache<string> LogPathOutput { get { return _logPathOutput; } }

		private readonly List<Action<StepResultsReceiver>> _loggedResultSenders = new List<Action<StepResultsReceiver>>();
		private Dictionary<string, OutputCache<double>> _doubleOutputs = new Dictionary<string, OutputCache<double>>();
		private Dictionary<string, OutputCache<int>> _integerOutputs = new Dictionary<string, OutputCache<int>>();
		private Dictionary<string, OutputCache<uint>> _uintegerOutputs = new Dictionary<string, OutputCache<uint>>();
		private Dictionary<string, OutputCache<string>> _stringOutputs = new Dictionary<string, OutputCache<string>>();
		private Dictionary<string, OutputCache<bool>> _booleanOutputs = new Dictionary<string, OutputCache<bool>>();
		private OutputCache<string> _logPathOutput = null;

		public void PullAll()
		{
			// Numeric and boolean outputs are pulled first, then strings and last the log path. A
			// null string stops the pull with an exception, leaving the remaining string outputs
			// and the log path at their previous state.
			foreach (var override_ in (_doubleOutputs.Values.Cast<IOutputCache>()
					.Concat(_integerOutputs.Values.Cast<IOutputCache>())
					.Concat(_uintegerOutputs.Values.Cast<IOutputCache>())
					.Concat(_booleanOutputs.Values.Cast<IOutputCache>())))
			{
				override_.Pull();
			}

			foreach (var kvp in _stringOutputs)
			{
				kvp.Value.Pull();
				if (kvp.Value.Get() == null)
				{
					var except = new OutputValueNullException(kvp.Key, _node);
					Log.Error(except.Message);
					throw except;
				}
			}

			if (_logPathOutput != null)
				_logPathOutput.Pull();
		}

		public void ResetAll()
		{
			// Unlike PullAll, string caches are reset in the same pass as the others.
			foreach (var override_ in _doubleOutputs.Values.Cast<IOutputCache>()
					.Concat(_integerOutputs.Values.Cast<IOutputCache>())
					.Concat(_uintegerOutputs.Values.Cast<IOutputCache>())
					.Concat(_stringOutputs.Values.Cast<IOutputCache>())
					.Concat(_booleanOutputs.Values.Cast<IOutputCache>()))
			{
				override_.Reset();
			}

			if (_logPathOutput != null)
				_logPathOutput.Reset();
		}

		public void GetLoggedResults(StepResultsReceiver receiver)
		{
			// Senders run in the order their outputs were declared.
			foreach (var action in _loggedResultSenders)
			{
				action(receiver);
			}
		}

		//////////////////////////// Serialization ////////////////////////////
		private const int StorageVersion = 1;
		/// <summary>
		/// Kept so that OutputValueNullException can name the step.
		/// </summary>
		private readonly Sequence.StepNode _node;

		/// <summary>
		/// Each section holds an Int32 count, then for each entry a name, a cached flag and, when
		/// the flag is set, the value. storage[name] throws KeyNotFoundException for a name this
		/// storage did not declare, so the reader must have the same declarations as the writer.
		/// Entries absent from the stream keep their current state.
		/// </summary>
		private static void Read<T>(Dictionary<string, OutputCache<T>> storage, Func<T> read, BinaryReader reader)
		{
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				string name = reader.ReadString();
				bool value = reader.ReadBoolean();
				if (value)
				{
					T val = read();
					storage[name].Set(val);
				}
				else
				{
					storage[name].Reset();
				}
			}
		}

		private static void Write<T>(Dictionary<string, OutputCache<T>> storage, Action<T> write, BinaryWriter writer)
		{
			// Entries are written in dictionary enumeration order, and Read looks each one up by
			// name, so the order need not match on reading.
			writer.Write(storage.Count);
			foreach (var kvp in storage)
			{
				writer.Write(kvp.Key);
				writer.Write(kvp.Value.IsCached);
				if (kvp.Value.IsCached)
				{
					write(kvp.Value.Get());
				}
			}
		}

		public void Write(Stream stream)
		{
			// The final true leaves the stream open for the caller. The encoding matches the one
			// Read uses, so length-prefixed strings round-trip.
			using (var streamWriter = new BinaryWriter(stream, System.Text.Encoding.Default, true))
			{
				streamWriter.Write(StorageVersion);
				Write(_doubleOutputs, d => streamWriter.Write(d), streamWriter);
				Write(_integerOutputs, i => streamWriter.Write(i), streamWriter);
				Write(_stringOutputs, s => streamWriter.Write(s), streamWriter);
				Write(_booleanOutputs, b => streamWriter.Write(b), streamWriter);
				// The log path section is present only when a base-path output was declared, so
				// Read must run on a storage that has the same setting.
				if (_logPathOutput != null)
				{
					streamWriter.Write(_logPathOutput.IsCached);
					if (_logPathOutput.IsCached)
						streamWriter.Write(_logPathOutput.Get());
				}
			}
		}

		public void Read(Stream stream)
		{
			using (var streamReader = new BinaryReader(stream, System.Text.Encoding.Default, true))
			{
				// The header is consumed first so that the sections that follow line up with
				// Write's layout.
				int version = streamReader.ReadInt32();
				Read(_doubleOutputs, () => streamReader.ReadDouble(), streamReader);
				Read(_integerOutputs, () => streamReader.ReadInt32(), streamReader);
				Read(_stringOutputs, () => streamReader.ReadString(), streamReader);
				Read(_booleanOutputs, () => streamReader.ReadBoolean(), streamReader);
				if (_logPathOutput != null)
				{
					bool isCached = streamReader.ReadBoolean();
					if (isCached)
					{
						string path = streamReader.ReadString();
						_logPathOutput.Set(path);
					}
					else
					{
						_logPathOutput.Reset();
					}
				}
			}
		}
	}
}
