using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using StepInterfaces;

namespace StepSequencing
{
	/// <summary>
	/// This is the entry point for loading available step and context factories, as well as creating, rendering, and executing new steps.
	/// Loads all files in current path that end in ".dll" at initialization, where it uses MS Imports and Exports to get all factories.
	/// </summary>
	public static class Sequence
	{
		private class FactoryStorage<T> where T : class
		{
			public readonly HashSet<Type> StoredTypes = new HashSet<Type>();
			public readonly List<T> Factories = new List<T>();
			public readonly Dictionary<string, T> MapTypeNameToFactory = new Dictionary<string, T>();
			public readonly Dictionary<T, string> MapFactoryToTypeName = new Dictionary<T, string>();

			public void Load(CompositionContainer container)
			{
				// Types already stored are filtered out, so loading the same folder or assembly
				// again adds nothing. Two new exports whose types share a full name make the
				// dictionary Add throw.
				var all = container.GetExportedValues<T>().Where(f => !StoredTypes.Contains(f.GetType()));
				Factories.AddRange(all);
				foreach (var f in all)
				{
					Type t = f.GetType();
					string name = t.FullName;
					MapTypeNameToFactory.Add(name, f);
					MapFactoryToTypeName.Add(f, name);
					StoredTypes.Add(f.GetType());
				}
			}
		}

		#region Factories and Imports

		private static FactoryStorage<IStepFactory> _stepFactories = new FactoryStorage<IStepFactory>();
		private static FactoryStorage<IDeviceContextFactory> _deviceContextFactories = new FactoryStorage<IDeviceContextFactory>();

		/// <summary>
		/// This exposes the live list behind the storage, so factories imported later also show up
		/// here.
		/// </summary>
		public static readonly IReadOnlyList<IStepFactory> RootFactories = _stepFactories.Factories;
		public static readonly IReadOnlyList<IDeviceContextFactory> DeviceContextFactories = _deviceContextFactories.Factories;

		/// <summary>
		/// Runs before the first use of Sequence, so the executing assembly's folder is always
		/// scanned before any caller can import more.
		/// </summary>
		static Sequence()
		{
			LoadImportsFromExecutingAssemblyPath();
		}

		/// <summary>
		/// Load all the available step and context factories from the directory in which the currently executing code resides that end in ".dll".
		/// By convention this should be the standard location for step and context dependencies.
		/// </summary>
		public static void LoadImportsFromExecutingAssemblyPath()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string path = Path.GetDirectoryName(assembly.Location);
			LoadImportsFrom(path);
		}

		/// <summary>
		/// Load all the available step and context factories from the specified directory that end in ".dll.
		/// This should be the standard location for step and context dependencies.
		/// </summary>
		/// <param name="directory"></param>
		public static void LoadImportsFrom(string directory)
		{
			var catalog = new DirectoryCatalog(directory);
			// With silent rejection off, a part whose imports cannot be satisfied makes
			// composition throw instead of being dropped without notice.
			var container = new CompositionContainer(catalog, CompositionOptions.DisableSilentRejection);
			Import(container);
		}

		/// <summary>
		/// Load all the available step and context factories from the specified dynamic assembly.
		/// The assembly should be programmatically created from a collection of Type obtained through loading other assemblies.
		/// </summary>
		/// <param name="assembly"></param>
		public static void LoadImportsFrom(Assembly assembly)
		{
			var catalog = new AssemblyCatalog(assembly);
			var container = new CompositionContainer(catalog, CompositionOptions.DisableSilentRejection);
			Import(container);
		}

		/// <summary>
		/// Load all the available step and context factories from the specified Container.
		/// </summary>
		public static void Import(CompositionContainer container)
		{
			_stepFactories.Load(container);
			_deviceContextFactories.Load(container);
		}

		/// <summary>
		/// Creates the appropriate string appended to many user errors.
		/// Based upon the convention that the Module.Name for any Type T will be &lt;LowerLevel&gt;.Dll,
		/// instructs the user what dll the error originates from.
		/// </summary>
		/// <param name="offendingType"></param>
		/// <returns></returns>
		internal static string AssemblyErrorMessage(Type offendingType)
		{
			// Module.Name is the file name of the module that holds the type, so a step type from
			// "Steps.dll" names that file.
			return $"\r\nThis is an error in the software that implements the step, and must be resolved within {offendingType.Module.Name}";
		}
		#endregion

		#region Deserialization Helpers

		private static Dictionary<string, Func<Node>> _deserializers = new Dictionary<string, Func<Node>>();
		#endregion

		#region Nodes

		public interface ISequenceNodeTraveller
		{
			void ReceiveContextNode(ContextNode contextNode);
			void ReceiveStepNode(StepNode stepNode);
			void ReceiveSetNode(SetNode setNode);
		}

		public abstract class Node
		{
			internal Node _previous;
			internal Node _next;
			internal SetNode _parent;

			public string Name { get; set; }

			public Node Previous
			{
				get
				{
					return _previous;
				}
			}
			public Node Next
			{
				get
				{
					return _next;
				}
			}
			public SetNode Parent
			{
				get
				{
					return _parent;
				}
			}

			protected Node()
			{
			}

			/// <summary>
			/// SetNode and ContextNode pass the traveller to each child, while StepNode has no
			/// children and does nothing.
			/// </summary>
			public abstract void Transverse(ISequenceNodeTraveller traveller);
			/// <summary>
			/// Reveal dispatches this node to the traveller method for its own kind.
			/// </summary>
			public abstract void Reveal(ISequenceNodeTraveller traveller);
		}

		/// <summary>
		/// The fundamental node in the sequence tree. A "SetNode" simply contains an ordered collection of nodes,
		/// and affords a novel way to group multiple nodes. Each SetNode is assigned the available Factories from its parent,
		/// and adds its own available factories. Available Factories are manipulated using GetAvailableFactories, or simply
		/// by accessing Factories at the root level which will contain all available factories by definition.
		/// 
		/// SetNodes are outwardly readonly, but can be created/destroyed in an atomic way, ensuring that the sequence
		/// is always valid. Node operations of the form Add___/Insert__ include internal checks which throw exceptions on error.
		/// CanPlaceNode() provides a convenient way of testing such operations before using them.
		/// 
		/// Since all SetNodes can be deconstructed in the same language to which they are deserialized, they can be used to
		/// provide a mechanism for saving and loading sequences, as well as saving and loading other collections of nodes (for
		/// example, a collection "Subsequence") provided these files are loaded with the knowledge that a certain collection of nodes
		/// are to be used as the root of a new SetNode.
		/// </summary>
		public class SetNode : Node, IEnumerable<Node>
		{
			#region Constructors

			internal SetNode()
			{
				_newFactoriesThisLevel = new HashSet<IStepFactory>();
			}
			protected SetNode(IEnumerable<IStepFactory> newFactories)
			{
				_newFactoriesThisLevel = new HashSet<IStepFactory>(newFactories);
			}
			#endregion

			#region Data

			public Node FirstNode
			{
				get
				{
					return _firstNode;
				}
			}
			public Node LastNode
			{
				get
				{
					return _lastNode;
				}
			}
			public UserLevel UserLevel
			{
				get
				{
					return _user;
				}
				set
				{
					_user = value;
				}
			}

			private HashSet<Node> _allNodes = new HashSet<Node>();
			private HashSet<IStepFactory> _newFactoriesThisLevel;

			private Node _firstNode = null;
			private Node _lastNode = null;

			/// <summary>
			/// New sets default to the Engineering level.
			/// </summary>
			private UserLevel _user = UserLevel.Engineering;
			#endregion

			#region Mutation
			/// <summary>
			/// After detaching, the node keeps no links and has no parent, so it can be inserted
			/// into any set again. Its own children stay attached to it.
			/// </summary>
			public void DetachNode(Node node)
			{
				if (!_allNodes.Contains(node)){ throw new ArgumentException("Specified node is not a child of this node"); }
				var prev = node._previous;
				var next = node._next;

				if (prev != null){ prev._next = next; }
				if (next != null){ next._previous = prev; }

				if (ReferenceEquals(_lastNode, node))
				{
					_lastNode = prev;
				}
				if (ReferenceEquals(_firstNode, node))
				{
					_firstNode = next;
				}

				node._previous = node._next = null;
				node._parent = null;

				_allNodes.Remove(node);
			}

			public void InsertNodeAfter(Node beforeNode, Node newNode)
			{
				// All checks run before any link is changed, so a rejected insert leaves both the
				// set and newNode untouched.
				if (!_allNodes.Contains(beforeNode)){ throw new ArgumentException("Argument beforeNode must already be in this SetNode"); }

				if (_allNodes.Contains(newNode)){ throw new ArgumentException("Argument newNode must not already be in this SetNode"); }
				if (!CanPlaceNode(newNode)) { throw new ArgumentException("newNode and all child nodes must be created with a node returned in GetAvailableFactories"); }
				// The parent is set before any link changes, although CanPlaceNode has already
				// read the node's old parent chain.
				newNode._parent = this;

				Node oldsNext = beforeNode._next;
				if (oldsNext != null){ oldsNext._previous = newNode; }

				beforeNode._next = newNode;
				newNode._previous = beforeNode;
				newNode._next = oldsNext;

				_allNodes.Add(newNode);

				// Only the tail needs updating. Inserting after any other node leaves first and
				// last as they were.
				if (ReferenceEquals(beforeNode, _lastNode))
				{
					_lastNode = newNode;
				}
			}
			public void InsertNodeBefore(Node afterNode, Node newNode)
			{
				if (!_allNodes.Contains(afterNode)){ throw new ArgumentException("Argument afterNode must already be in this SetNode"); }

				if (_allNodes.Contains(newNode)){ throw new ArgumentException("Argument newNode must not already be in this SetNode"); }
				if (!CanPlaceNode(newNode)) { throw new ArgumentException("newNode and all child nodes must be created with a node returned in GetAvailableFactories"); }
				newNode._parent = this;

				Node oldsPrevious = afterNode._previous;
				if (oldsPrevious != null){ oldsPrevious._next = newNode; }

				afterNode._previous = newNode;
				newNode._previous = oldsPrevious;
				newNode._next = afterNode;

				_allNodes.Add(newNode);

				// Only the head needs updating. Inserting before any other node leaves first and
				// last as they were.
				if (ReferenceEquals(afterNode, _firstNode))
				{
					_firstNode = newNode;
				}
			}

			public void AddNodeAtBeginning(Node newNode)
			{
				if (!CanPlaceNode(newNode)) { throw new ArgumentException("newNode and all child nodes must be created with a node returned in GetAvailableFactories"); }

				// This handles an empty set directly, because InsertNodeBefore needs an existing
				// anchor. The non-empty path runs CanPlaceNode a second time inside
				// InsertNodeBefore.
				if (_firstNode == null || _lastNode == null)
				{
					_allNodes.Add(newNode);
					_firstNode = _lastNode = newNode;
					newNode._parent = this;
				}
				else
				{
					InsertNodeBefore(_firstNode, newNode);
				}
			}
			public void AddNodeAtEnd(Node newNode)
			{
				if (!CanPlaceNode(newNode)) { throw new ArgumentException("newNode and all child nodes must be created with a node returned in GetAvailableFactories"); }

				// This handles an empty set directly, because InsertNodeAfter needs an existing
				// anchor.
				if (_firstNode == null || _lastNode == null)
				{
					_allNodes.Add(newNode);
					_firstNode = _lastNode = newNode;
					newNode._parent = this;
				}
				else
				{
					InsertNodeAfter(_lastNode, newNode);
				}
			}

			public bool CanPlaceNode(Node node)
			{
				// This places nothing. It only lists steps whose factories would not be reachable
				// at this position.
				var placementTester = new PlacementTester(node, this);
				return !placementTester.UnavailableNodes.Any();
			}

			private class PlacementTester : ISequenceNodeTraveller
			{
				private Node _testNode;
				private SetNode _owner;
				private HashSet<IStepFactory> _rootFactories;
				private List<Node> _unavailableNodes = new List<Node>();

				public readonly IReadOnlyCollection<Node> UnavailableNodes;

				public PlacementTester(Node testNode, SetNode owner)
				{
					_testNode = testNode;
					_owner = owner;
					UnavailableNodes = _unavailableNodes;
					_rootFactories = new HashSet<IStepFactory>(owner.GetAvailableFactories());

					// Reveal, not Transverse, so that a single StepNode is tested as well as a
					// whole set.
					testNode.Reveal(this);
				}

				public void ReceiveContextNode(ContextNode contextNode)
				{
					ReceiveSetNode(contextNode);
				}

				public void ReceiveStepNode(StepNode stepNode)
				{
					// A factory reachable from the owner's position (its own level, its ancestors
					// or the root list) can be placed as is.
					if (_rootFactories.Contains(stepNode.OriginatingFactory)) return;

					// Otherwise the step is still valid if a set inside the node being placed
					// introduces the factory. The walk climbs from the step up to the tested node
					// and no further, because the parents above it are its old placement. When the
					// tested node is the step itself, the loop does not run and the step is
					// rejected.
					Node scan = stepNode;

					while (!ReferenceEquals(scan, _testNode) && scan != null)
					{
						SetNode foundParent = scan._parent;
						if (foundParent != null && foundParent._newFactoriesThisLevel.Contains(stepNode.OriginatingFactory)) return;

						scan = foundParent;
					}

					_unavailableNodes.Add(stepNode);
				}

				public void ReceiveSetNode(SetNode setNode)
				{
					setNode.Transverse(this);
				}
			}
			#endregion

			#region Info Retrieval

			public IEnumerable<IStepFactory> FactoriesUnique
			{
				get
				{
					return _newFactoriesThisLevel;
				}
			}

			/// <summary>
			/// The order is this level first, then each ancestor outward, then the root list. The
			/// result is lazy, so it reflects factory sets as they are when it is enumerated.
			/// </summary>
			public IEnumerable<IStepFactory> GetAvailableFactories()
			{
				IEnumerable<IStepFactory> result = _newFactoriesThisLevel;
				SetNode scan = _parent;

				var factoryTypes = _newFactoriesThisLevel.Select((t) => t.GetType());
				while (scan != null)
				{
					var extendedLevelFactories = scan._newFactoriesThisLevel.Where((f) => !factoryTypes.Contains(f.GetType()));
					result = result.Concat(extendedLevelFactories);
					factoryTypes.Concat(extendedLevelFactories.Select((f) => f.GetType()));
					scan = scan._parent;
				}

				// Root factories are always reachable, at every depth.
				return result.Concat(RootFactories);
			}

			public override void Transverse(ISequenceNodeTraveller traveller)
			{
				foreach (var n in this)
				{
					n.Reveal(traveller);
				}
			}

			public override void Reveal(ISequenceNodeTraveller traveller)
			{
				traveller.ReceiveSetNode(this);
			}

			public IEnumerator<Node> GetEnumerator()
			{
				return new NodeEnumerator(_firstNode);
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}

			private class NodeEnumerator : IEnumerator<Node>
			{
				private readonly Node _first;
				private Node _next = null;

				public NodeEnumerator(Node first)
				{
					_first = first;
				}

				public Node Current
				{
					get
					{
						return _next;
					}
				}

				public void Dispose()
				{ }

				/// <summary>
				/// A null _next means the enumerator has not started yet. After the last node,
				/// Current stays on that node and MoveNext keeps returning false.
				/// </summary>
				public bool MoveNext()
				{
					if (_next == null)
					{
						_next = _first;
						return (_first != null);
					}
					else
					{
						if (_next._next != null)
						{
							_next = _next._next;
							return true;
						}
						else return false;
					}
				}

				public void Reset()
				{
					_next = null;
				}

				object IEnumerator.Current
				{
					get
					{
						return Current;
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// This is the fundamental node that contains a single step.
		/// </summary>
		public class StepNode : Node
		{
			public IStepFactory OriginatingFactory { get; private set; }
			public IStepPrototype StepPrototype { get; private set; }

			public Dictionary<string,InputMapping> InputsMapping = new Dictionary<string, InputMapping>();

			internal StepNode(IStepFactory originatingFactory, IStepPrototype stepPrototype)
			{
				OriginatingFactory = originatingFactory;
				StepPrototype = stepPrototype;
			}

			public override void Transverse(ISequenceNodeTraveller traveller)
			{
			}

			public override void Reveal(ISequenceNodeTraveller traveller)
			{
				traveller.ReceiveStepNode(this);
			}
		}

		public class InputMapping
		{
			public StepNode Source;
			public string OutputName;
		}

		/// <summary>
		/// Node that contains a device context and provides additional step factories.
		/// </summary>
		public class ContextNode : SetNode
		{
			public IDeviceContextFactory OriginatingFactory { get; private set; }
			public IDeviceContextPrototype DeviceContextPrototype { get; private set; }

			private List<Node> _nodes = new List<Node>();

			/// <summary>
			/// The context prototype's step factories become this level's unique factories, so only
			/// nodes inside this context can use them.
			/// </summary>
			internal ContextNode(IDeviceContextFactory originatingFactory, IDeviceContextPrototype contextPrototype) : base(contextPrototype.StepFactories)
			{
				OriginatingFactory = originatingFactory;
				DeviceContextPrototype = contextPrototype;
			}

			public override void Transverse(ISequenceNodeTraveller traveller)
			{
				foreach (var n in this)
				{
					n.Reveal(traveller);
				}
			}

			public override void Reveal(ISequenceNodeTraveller traveller)
			{
				traveller.ReceiveContextNode(this);
			}
		}
		#endregion

		#region Rendering

		public class StepEntryNotInCollectionException : Exception
		{
			public StepEntryNotInCollectionException()
			{ }
		}

		/// <summary>
		/// Rendering is the process of converting SequenceNode architecture into a corresponding RenderedSequenceNode
		/// which contains the same data as its template node, but converted into a series of callable steps and callable contexts.
		/// 
		/// Rendering is separated from the node system to enable specialized behavior for running a final sequence, whose purpose is
		/// fundamentally different from the purpose for running a sequence that is being instantiated by a user.
		/// 
		/// A sequence may be rendered as a whole or piece-wise.
		/// </summary>
		private class RenderHelper : ISequenceNodeTraveller
		{
			public class RenderCache
			{
				public readonly Dictionary<StepNode, OutputsStorage> StepNodeToOutputInfo = new Dictionary<StepNode, OutputsStorage>();
				public OutputsStorage.OutputCache<string> CurrentLogPathOutput = null;
				public int CurrentLogPathID = 1;
			}

			private readonly RenderCache _renderCache;

			public readonly List<RenderedSequenceNode> Subnodes = new List<RenderedSequenceNode>();

			private RenderHelper(RenderCache renderCache)
			{
				_renderCache = renderCache;
				// Nested renders pass the same cache down, so a step can resolve outputs from
				// earlier steps in other sets. The log-path state and counter also carry across
				// the whole render.
				if (_renderCache == null) _renderCache = new RenderCache();
			}

			public static RenderedContextNode RenderContextNode(ContextNode contextNode, RenderCache renderCache = null)
			{
				var helper = new RenderHelper(renderCache);
				contextNode.Transverse(helper);
				// The context is instantiated after its children are rendered.
				return new RenderedContextNode(contextNode.DeviceContextPrototype.Instantiate(), helper.Subnodes, contextNode);
			}

			public static RenderedSetNode RenderSetNode(SetNode setNode, RenderCache renderCache = null)
			{
				var helper = new RenderHelper(renderCache);
				setNode.Transverse(helper);
				return new RenderedSetNode(helper.Subnodes, setNode);
			}

			public void ReceiveContextNode(ContextNode contextNode)
			{
				Subnodes.Add(RenderContextNode(contextNode, _renderCache));
			}

			public void ReceiveStepNode(StepNode stepNode)
			{
				// The lambda hands out increasing log-path IDs starting at 1, shared across the
				// whole render.
				var visitor = new OutputsStorage.Builder(_renderCache.StepNodeToOutputInfo, stepNode, _renderCache.CurrentLogPathOutput, () => _renderCache.CurrentLogPathID++);
				IStep instance = stepNode.StepPrototype.Instantiate(visitor);

				// Mapping errors are thrown before the step is stored in the cache, so a failing
				// step never becomes a source for later steps. Only the first offending input is
				// reported.
				if (visitor.UnmappedInputs.Any()) throw new MissingInputMappingException(stepNode.Name, visitor.UnmappedInputs.First());
				if (visitor.InvalidlyMappedInputs.Any()) throw new InvalidInputMappingException(stepNode.Name, visitor.InvalidlyMappedInputs.First());
				if (visitor.UnmappedLogPathInput) throw new MissingLogPathOutputException(stepNode.Name);

				var realstep = new RenderedStepNode(instance, stepNode, visitor.Storage);

				// A step that declares a log path becomes the log-path source for every step
				// rendered after it, until another step declares one.
				if (visitor.Storage.LogPathOutput != null)
					_renderCache.CurrentLogPathOutput = visitor.Storage.LogPathOutput;

				// Steps are cached in traversal order, so only steps earlier in the sequence can
				// be found as sources. Rendering the same StepNode twice in one render makes Add
				// throw.
				_renderCache.StepNodeToOutputInfo.Add(stepNode, visitor.Storage);
				Subnodes.Add(realstep);
			}

			public void ReceiveSetNode(SetNode setNode)
			{
				Subnodes.Add(RenderSetNode(setNode, _renderCache));
			}
		}

		public abstract class RenderingFailureException : Exception
		{
			internal RenderingFailureException(string message) : base(message) { }
			internal RenderingFailureException(string message, Exception innerException) : base(message, innerException) { }
		}

		public class OutputFailureException : RenderingFailureException
		{
			internal OutputFailureException(OutputsStorage.OutputGetterNullException innerException) : base(innerException.Message + AssemblyErrorMessage(innerException.Node.StepPrototype.GetType()), innerException) { }
		}

		public class MissingLogPathOutputException : RenderingFailureException
		{
			public readonly string StepName;
			internal MissingLogPathOutputException(string stepName) : base($"The step \"{stepName}\" requires a log-path output but none is available at its position in the sequence")
			{
				StepName = stepName;
			}
		}

		public class InputMappingException : RenderingFailureException
		{
			public readonly string StepName;
			public readonly string InputName;
			internal InputMappingException(string stepName, string inputName) : base($"The input \"{inputName}\" for step \"{stepName}\" has a mapping error")
			{
				StepName = stepName;
				InputName = inputName;
			}
			internal InputMappingException(string message, string stepName, string inputName) : base(message)
			{
				StepName = stepName;
				InputName = inputName;
			}
		}

		public class MissingInputMappingException : InputMappingException
		{
			internal MissingInputMappingException(string stepName, string inputName) : base($"The input \"{inputName}\" for step \"{stepName}\" is not mapped to any input", stepName, inputName) { }
		}

		public class InvalidInputMappingException : InputMappingException
		{
			internal InvalidInputMappingException(string stepName, string inputName) : base($"The input \"{inputName}\" for step \"{stepName}\" has an invalid mapping, it's original source may have been deleted or modified", stepName, inputName) { }
		}
		#endregion

		#region Rendering/Instantiation

		public class InputSource<T> : IInputSource<T>
		{
			public Func<T> Getter;

			public InputSource()
			{
				// Until rendering wires a getter, an input reads default(T), for example 0, false
				// or null.
				Getter = () => default(T);
			}

			public T Get()
			{
				return Getter();
			}
		}

		public class InstantiationVisitor : IInstantiationVisitor, IInputDeclarer, IOutputDeclarer
		{
			public readonly List<string> AllInputNames = new List<string>();
			public readonly Dictionary<string, InputSource<double>> DoubleInputs = new Dictionary<string, InputSource<double>>();
			public readonly Dictionary<string, InputSource<string>> StringInputs = new Dictionary<string, InputSource<string>>();
			public readonly Dictionary<string, InputSource<bool>> BooleanInputs = new Dictionary<string, InputSource<bool>>();
			public readonly Dictionary<string, InputSource<int>> IntegerInputs = new Dictionary<string, InputSource<int>>();
			public readonly Dictionary<string, InputSource<uint>> UIntegerInputs = new Dictionary<string, InputSource<uint>>();

			public readonly Dictionary<string, Func<double>> DoubleOutputs = new Dictionary<string, Func<double>>();
			public readonly Dictionary<string, Func<string>> StringOutputs = new Dictionary<string, Func<string>>();
			public readonly Dictionary<string, Func<bool>> BooleanOutputs = new Dictionary<string, Func<bool>>();
			public readonly Dictionary<string, Func<int>> IntegerOutputs = new Dictionary<string, Func<int>>();
			public readonly Dictionary<string, Func<uint>> UIntegerOutputs = new Dictionary<string, Func<uint>>();

			private bool _declaresLogPathOutput = false;
			private bool _requiresLogPathInput = false;

			public bool DeclaresLogPathOutput
			{
				get
				{
					return _declaresLogPathOutput;
				}
			}

			public bool RequiresLogPathInput
			{
				get
				{
					return _requiresLogPathInput;
				}
			}

			IInputSource<double> IInputDeclarer.DeclareDoubleInput(string identifier)
			{
				// An identifier is recorded in AllInputNames for any type. A repeated identifier
				// of the same type makes the dictionary Add throw, but the same name used for two
				// different types is accepted.
				AllInputNames.Add(identifier);
				InputSource<double> result = new InputSource<double>();
				DoubleInputs.Add(identifier, result);
				return result;
			}
			IInputSource<string> IInputDeclarer.DeclareStringInput(string identifier)
			{
				AllInputNames.Add(identifier);
				InputSource<string> result = new InputSource<string>();
				StringInputs.Add(identifier, result);
				return result;
			}
			IInputSource<bool> IInputDeclarer.DeclareBoolInput(string identifier)
			{
				AllInputNames.Add(identifier);
				InputSource<bool> result = new InputSource<bool>();
				BooleanInputs.Add(identifier, result);
				return result;
			}
			IInputSource<int> IInputDeclarer.DeclareIntInput(string identifier)
			{
				AllInputNames.Add(identifier);
				InputSource<int> result = new InputSource<int>();
				IntegerInputs.Add(identifier, result);
				return result;
			}
			IInputSource<uint> IInputDeclarer.DeclareUIntInput(string identifier)
			{
				AllInputNames.Add(identifier);
				InputSource<uint> result = new InputSource<uint>();
				UIntegerInputs.Add(identifier, result);
				return result;
			}
			IInputSource<string> IInstantiationVisitor.DeclareLogPathInput()
			{
				_requiresLogPathInput = true;
				// This only records that a log path is required. The returned source always reads
				// an empty string.
				return new InputSource<string>() { Getter = () => "" };
			}

			void IOutputDeclarer.DeclareDoubleOutput(Func<double> func, string identifier, bool logged)
			{
				DoubleOutputs.Add(identifier, func);
			}
			void IOutputDeclarer.DeclareStringOutput(Func<string> func, string identifier, bool logged)
			{
				StringOutputs.Add(identifier, func);
			}
			void IOutputDeclarer.DeclareBoolOutput(Func<bool> func, string identifier, bool logged)
			{
				BooleanOutputs.Add(identifier, func);
			}
			void IOutputDeclarer.DeclareIntOutput(Func<int> func, string identifier, bool logged)
			{
				IntegerOutputs.Add(identifier, func);
			}
			void IOutputDeclarer.DeclareUIntOutput(Func<uint> func, string identifier, bool logged)
			{
				UIntegerOutputs.Add(identifier, func);
			}
			void IInstantiationVisitor.DeclareLogBasePathOutput(Func<string> func)
			{
				// Only the fact that a log path is declared is kept. The getter passed in is not
				// stored here.
				_declaresLogPathOutput = true;
			}
		}
		#endregion

		#region Peek-Ahead

		/// <summary>
		/// This class defines the inputs and outputs available to a step at its place in the sequence.
		/// Note that the same StepInfo object in different locations will yield different declarations based upon available sources and STILL need to be
		/// deconflicted later at the step level.
		/// </summary>
		public class InputsOutputsPeek
		{
			public InstantiationVisitor PeekingStepInstantiationInfo = new InstantiationVisitor();
			public Dictionary<StepNode, InstantiationVisitor> StepNodeToInstantiationInfo = new Dictionary<StepNode, InstantiationVisitor>();

			public InputsOutputsPeek() { }
		}

		private class PeekHelper : ISequenceNodeTraveller
		{
			private Node _cursor;
			private Dictionary<StepNode, InstantiationVisitor> _stepNodeToInstantiationInfo;

			public PeekHelper(Node begin, Dictionary<StepNode, InstantiationVisitor> stepNodeToInstantiationInfo)
			{
				_stepNodeToInstantiationInfo = stepNodeToInstantiationInfo;
				_cursor = begin;
				// Advancing before the first Reveal keeps the peeking step out of its own source
				// list.
				Advance();

				while (_cursor != null)
				{
					_cursor.Reveal(this);
					Advance();
				}
			}

			/// <summary>
			/// This moves to the previous sibling. At the start of a set, it climbs to the first
			/// ancestor that has a previous sibling and takes that sibling. The result is that
			/// every node earlier in the sequence is visited, but the enclosing sets themselves are
			/// not. Once it climbs past the root, the cursor becomes null.
			/// </summary>
			private void Advance()
			{
				while (_cursor != null && _cursor._previous == null) _cursor = _cursor._parent;
				if (_cursor != null) _cursor = _cursor._previous;
			}

			public void ReceiveContextNode(ContextNode contextNode)
			{
				ReceiveSetNode(contextNode);
			}

			public void ReceiveStepNode(StepNode stepNode)
			{
				var visitor = new InstantiationVisitor();
				stepNode.StepPrototype.Instantiate(visitor);
				// Add throws if one StepNode is reached twice.
				_stepNodeToInstantiationInfo.Add(stepNode, visitor);
			}

			public void ReceiveSetNode(SetNode setNode)
			{
				setNode.Transverse(this);
			}
		}

		#endregion

		#region User-Version

		public enum UserLevel { Manufacturing, Service, Engineering, None }

		public static class Deserialization
		{
			public abstract class Error
			{
				public abstract string Summary { get; }
			}

			public class DeserializeErrorsException : Exception
			{
				public readonly IEnumerable<Error> Errors;

				internal DeserializeErrorsException(IEnumerable<Error> errors)
				{
					Errors = errors;
				}
			}
			public class MissingContextFactoryError : Error
			{
				public string NameOfFailedContext;
				public string MissingContextFactoryDescription;
				public string MissingContextFactoryTypeFullName;
				public string MissingContextFactoryAssemblyFullName;

				public override string Summary
				{
					get
					{
						return $"Unable to load context \"{NameOfFailedContext}\" because factory \"{MissingContextFactoryDescription}\" of type \"{MissingContextFactoryTypeFullName}\" from assembly \"{MissingContextFactoryAssemblyFullName}\" is not available";
					}
				}
			}
			public class MissingStepFactoryError : Error
			{
				public string NameOfFailedStep;
				public string MissingStepFactoryDescription;
				public string MissingStepFactoryTypeFullName;
				public string MissingStepFactoryAssemblyFullName;

				public override string Summary
				{
					get
					{
						return $"Unable to load step \"{NameOfFailedStep}\" because factory \"{MissingStepFactoryDescription}\" of type \"{MissingStepFactoryTypeFullName}\" from assembly \"{MissingStepFactoryAssemblyFullName}\" is not available";
					}
				}
			}
			public class MissingStepContextError : Error
			{
				public string NameOfFailedStep;
				public string MissingContextName;

				public override string Summary
				{
					get
					{
						return $"Unable to load step \"{NameOfFailedStep}\" because its context \"{MissingContextName}\" is missing";
					}
				}
			}
		}
		#endregion

		#region Save/Load/Create

		public static void Save(SetNode rootNode, string path, UserLevel user = UserLevel.Engineering)
		{
			Serializer.Serialize(rootNode, path, user);
			// The summary is written next to the saved file, with the same name and an .xml
			// extension, for example "seq.bin" gives "seq.xml". It is written after serialization,
			// so a failed save writes no summary. When the saved file already has the .xml
			// extension, no summary is written, so the saved file is kept.
			string summaryPath = Path.ChangeExtension(path, ".xml");
			if (!string.Equals(Path.GetFullPath(summaryPath), Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase))
				SequenceTextSummarizer.SummarizeToFile(rootNode, summaryPath);
		}

		public static SetNode Load(string path, UserLevel user = UserLevel.Engineering)
		{
			return Deserializer.Deserialize(path, user);
		}

		/// <summary>
		/// The users that may open the step set at path: each level whose load the file header
		/// accepts.
		/// </summary>
		public static StepSetPermission LoadPermission(string path)
		{
			var permission = StepSetPermission.None;
			foreach (var user in new[] { UserLevel.Manufacturing, UserLevel.Service, UserLevel.Engineering })
			{
				if (Deserializer.CanOpen(path, user))
					permission |= user.ToStepSetPermission();
			}
			return permission;
		}

		public static SetNode CreateNewSet()
		{
			// New sets have no factories of their own, so they see only their ancestors' factories
			// and the root factories.
			return new SetNode { Name = "Unnamed Set" };
		}

		public static StepNode CreateNewPrototype(IStepFactory factory)
		{
			// The node is named after the factory description, and a fresh prototype is created
			// for each call.
			return new StepNode(factory, factory.CreateNew()) { Name = factory.Description };
		}

		public static ContextNode CreateNewContextPrototype(IDeviceContextFactory factory)
		{
			return new ContextNode(factory, factory.CreateNew()) { Name = factory.Description + " Context" };
		}

		public static InputsOutputsPeek PeekInputsOutputs(StepNode peekingStep)
		{
			var result = new InputsOutputsPeek();
			// The peeking step's own declarations go into a separate visitor and are not added to
			// the dictionary.
			peekingStep.StepPrototype.Instantiate(result.PeekingStepInstantiationInfo);
			// All of the work happens in the constructor. The instance is only kept so that the
			// constructor runs.
			var peeker = new PeekHelper(peekingStep, result.StepNodeToInstantiationInfo);
			return result;
		}
		#endregion

		public static RenderedSetNode Render(SetNode setNode)
		{
			try
			{
				// Only this overload turns OutputGetterNullException into OutputFailureException.
				// The ContextNode overload lets it propagate as is.
				return RenderHelper.RenderSetNode(setNode);
			}
			catch (OutputsStorage.OutputGetterNullException gete)
			{
				throw new OutputFailureException(gete);
			}
		}

		public static RenderedContextNode Render(ContextNode contextNode)
		{
			return RenderHelper.RenderContextNode(contextNode);
		}
	}
}
