/*
 * Copies a subtree of a sequence into an in-memory snippet and rebuilds fresh copies of it under a
 * chosen parent. Clip builds a Snippet whose constructor walks the node with a traveller that
 * turns each set, context and step node into a matching snippet node. Context and step prototypes
 * are serialized into memory streams, and any files they emit are kept in memory. Each paste runs
 * a fresh deserialization cache through the snippet tree from the top down: every node is created
 * and handed to the caller's insert action, then its children are appended to it. Steps whose
 * factory cannot be found are skipped and collected; if there were any, the pasted subtree is
 * detached and a MissingFactoryException lists them.
 */
using StepInterfaces;
using StepUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace StepSequencing
{
    /// <summary>
    /// Entry point that captures a node; Snippet's constructor is internal, so callers outside this
    /// assembly go through Clip.
    /// </summary>
    public static class Clipboard
    {
        /// <summary>
        /// Captures the subtree at the moment of the call, because step and context prototypes are
        /// serialized immediately in the snippet constructors.
        /// </summary>
        public static Snippet Clip(Sequence.Node node)
        {
            return new Snippet(node);
        }
        public class Snippet
        {
            /// <summary>
            /// Snippet built for the clipped node itself; every paste starts here and recurses
            /// through its children.
            /// </summary>
            private SnippetNode _root;

            #region Missing Factories
            /// <summary>
            /// Describes one step that could not be recreated because no matching factory was found
            /// from the paste location upward.
            /// </summary>
            public struct MissingFactoryInfo
            {
                /// <summary>
                /// Set only when, during clipping, an ancestor context's unique factories contained
                /// the step's factory; otherwise null.
                /// </summary>
                public string OriginatingContextFactoryDescription;
                public string FailedStepName;
            }

            /// <summary>
            /// Thrown by the paste methods after the partly pasted subtree has been detached again,
            /// so the target is left without the new node.
            /// </summary>
            public class MissingFactoryException : Exception
            {
                public readonly IReadOnlyList<MissingFactoryInfo> MissingFactories;

                internal MissingFactoryException(IReadOnlyList<MissingFactoryInfo> missingFactories)
                {
                    MissingFactories = missingFactories;
                }
            }
            #endregion Missing Factories

            #region Public
            #region Paste Set Node

            /// <summary>
            /// Inserts a fresh copy as the first child of set, which is also where the search for
            /// step factories starts.
            /// </summary>
            public void PasteAtBeginning(Sequence.SetNode set)
            {
                Paste(set.AddNodeAtBeginning, set);
            }

            public void PasteAtEnd(Sequence.SetNode set)
            {
                Paste(set.AddNodeAtEnd, set);
            }

            #endregion Paste Set Node

            #region Paste Before/After Node
            /// <summary>
            /// A parent is required because the copy is inserted as a sibling, and the factory
            /// lookup starts from that shared parent.
            /// </summary>
            public void PasteBefore(Sequence.Node insertBefore)
            {
                if (insertBefore.Parent == null)
                    throw new ArgumentException("The parameter insertBefore must have a parent node");
                Paste(node => insertBefore.Parent.InsertNodeBefore(insertBefore, node), insertBefore.Parent);
            }

            public void PasteAfter(Sequence.Node insertAfter)
            {
                if (insertAfter.Parent == null)
                    throw new ArgumentException("The parameter insertAfter must have a parent node");
                Paste(node => insertAfter.Parent.InsertNodeAfter(insertAfter, node), insertAfter.Parent);
            }
            #endregion Paste Before/After Node
            #endregion Public

            /// <summary>
            /// Each call uses a new deserialization cache, so one snippet can be pasted several
            /// times, each paste giving independent nodes. Example: a context holds two steps and
            /// one step's factory is missing. The context and the other step are created and
            /// attached, the missing step is recorded, and then the whole context is detached
            /// before the exception is thrown.
            /// </summary>
            private void Paste(Action<Sequence.Node> addFunc, Sequence.SetNode parent)
            {
                var cache = new SnippetDeserializationCache();
                var newNode = _root.Paste(cache, addFunc, parent);
                if (cache.MissingFactories.Any())
                {
                    // newNode is null when the root is itself a step whose factory was missing;
                    // nothing was added, so nothing is detached.
                    if (newNode != null)
                        parent.DetachNode(newNode);
                    throw new MissingFactoryException(cache.MissingFactories.AsReadOnly());
                }
            }

            #region Internal
            /// <summary>
            /// The traveller reports the clipped node into snippetChildren, and First takes the
            /// snippet built for it; First throws if Reveal added nothing.
            /// </summary>
            internal Snippet(Sequence.Node node)
            {
                // One serialization cache is shared by the whole clipped tree, because every
                // nested helper is handed this same Cache.
                var cache = new SnippetSerializationCache();
                var helper = new SnippetSetSerializeHelper();
                var snippetChildren = new List<SnippetNode>();
                helper.Cache = cache;
                helper.Children = snippetChildren;
                node.Reveal(helper);
                _root = snippetChildren.First();
            }
            #endregion Internal

            #region Serialization File Services
            /// <summary>
            /// In-memory store for files that prototypes write or copy while serializing, served
            /// back to them while deserializing, keyed by the identifier the prototype chooses.
            /// </summary>
            private class SnippetFileServices : ISerializeFileService, IDeserializeFileService, IDisposable
            {
                private Dictionary<string, MemoryFile> _files = new Dictionary<string, MemoryFile>();
                /// <summary>
                /// An identifier already present is replaced, so the last file stored under it
                /// wins.
                /// </summary>
                void ISerializeFileService.CopyFileIn(string sourcePath, string identifier)
                {
                    if (_files.ContainsKey(identifier))
                        _files.Remove(identifier);
                    _files.Add(identifier, MemoryFile.FromFile(sourcePath));
                }

                /// <summary>
                /// Registers a new empty in-memory file under identifier, replacing any earlier
                /// one, and returns a stream over it for the caller to write.
                /// </summary>
                Stream ISerializeFileService.CreateFileStream(string identifier)
                {
                    var file = new MemoryFile();
                    if (_files.ContainsKey(identifier))
                        _files.Remove(identifier);
                    _files.Add(identifier, file);
                    return new StreamProxy(file.Stream);
                }

                /// <summary>
                /// Returns false for an unknown identifier; an existing file at destinationPath is
                /// deleted first so the in-memory contents take its place.
                /// </summary>
                bool IDeserializeFileService.CopyFileOut(string destinationPath, string identifier)
                {
                    MemoryFile file;
                    if (!_files.TryGetValue(identifier, out file))
                        return false;
                    if (File.Exists(destinationPath))
                        File.Delete(destinationPath);
                    file.WriteToFile(destinationPath);
                    return true;
                }

                Stream IDeserializeFileService.RetrieveFileStream(string identifier)
                {
                    MemoryFile file;
                    if (!_files.TryGetValue(identifier, out file))
                        return null;
                    // Rewinds before handing out the stream, so every paste reads the file from
                    // its start rather than from where the previous reader stopped.
                    file.Stream.Seek(0, SeekOrigin.Begin);
                    return new StreamProxy(file.Stream);
                }

                /// <summary>
                /// Releases every stored file and drops the dictionary, so the service cannot be
                /// used afterward.
                /// </summary>
                public void Dispose()
                {
                    foreach (var file in _files)
                    {
                        file.Value.Dispose();
                    }
                    _files = null;
                }
            }
            #endregion Serialization File Services

            /// <summary>
            /// Maps original nodes to the snippet nodes built for them during clipping; input
            /// remapping and factory lookup use it to tell references inside the clip from
            /// references outside it.
            /// </summary>
            private class SnippetSerializationCache
            {
                public readonly Dictionary<Sequence.StepNode, SnippetStepNode> MapSteps = new Dictionary<Sequence.StepNode, SnippetStepNode>();
                public readonly Dictionary<Sequence.ContextNode, SnippetContextNode> MapContexts = new Dictionary<Sequence.ContextNode, SnippetContextNode>();
            }

            /// <summary>
            /// Per-paste state shared by the whole pasted tree: it maps snippet nodes to the nodes
            /// created from them and collects the steps whose factory could not be resolved.
            /// </summary>
            private class SnippetDeserializationCache
            {
                public readonly Dictionary<SnippetStepNode, Sequence.StepNode> MapSteps = new Dictionary<SnippetStepNode, Sequence.StepNode>();
                public readonly Dictionary<SnippetContextNode, Sequence.ContextNode> MapContexts = new Dictionary<SnippetContextNode, Sequence.ContextNode>();
                public readonly List<MissingFactoryInfo> MissingFactories = new List<MissingFactoryInfo>();
            }

            private abstract class SnippetNode : IDisposable
            {
                /// <summary>
                /// Creates the node, passes it to addFunc to place it, and returns it; parent is
                /// where factory lookups start. A step returns null without calling addFunc when
                /// its factory is missing.
                /// </summary>
                public abstract Sequence.Node Paste(SnippetDeserializationCache cache, Action<Sequence.Node> addFunc, Sequence.SetNode parent);
                public abstract void Dispose();
            }

            private class SnippetStepNode : SnippetNode
            {
                private string _name;
                private SnippetFileServices _fileServices;
                private MemoryStream _serializedStep;
                /// <summary>
                /// One deferred action per input; each adds that input's mapping to the pasted
                /// step's inputs mapping.
                /// </summary>
                private List<Action<SnippetDeserializationCache/* cache */, Dictionary<string/* inputName */, Sequence.InputMapping>/* inputsMapping */>> _remapping;
                private string _originatingFactoryDescription; // The factory that created the step
                private string _originatingContextFactoryDescription; // Only used in case of a Missing factory error. It contains the presumed originating factory
                /// <summary>
                /// Chosen once in the constructor; at paste time it resolves the factory from the
                /// deserialization cache and the new parent.
                /// </summary>
                private Func<SnippetDeserializationCache/* cache */, Sequence.SetNode/* newPraent */, IStepFactory> _getFactory;

                public SnippetStepNode(SnippetSerializationCache cache, Sequence.StepNode node)
                {
                    _fileServices = new SnippetFileServices();
                    _serializedStep = new MemoryStream();
                    _remapping = new List<Action<SnippetDeserializationCache, Dictionary<string, Sequence.InputMapping>>>();
                    _getFactory = null;
                    _name = node.Name;

                    #region Records information about the Inputs Mapping
                    foreach (KeyValuePair<string/* input name */, Sequence.InputMapping> inputMapping in node.InputsMapping)
                    {
                        var inputName = inputMapping.Key;
                        var source = inputMapping.Value.Source;
                        var outputName = inputMapping.Value.OutputName;

                        // A source step with an entry in the serialization cache is resolved at
                        // paste time to the step created from its snippet; any other source keeps
                        // pointing at the original step node.
                        if (cache.MapSteps.ContainsKey(source))
                        {
                            var sourceSnippetNode = cache.MapSteps[source];
                            _remapping.Add((cache2, inputsMapping) =>
                                    inputsMapping.Add(inputName,
                                                      new Sequence.InputMapping
                                                      {
                                                          OutputName = outputName,
                                                          Source = cache2.MapSteps[sourceSnippetNode]
                                                      }));
                        }
                        else
                        {
                            _remapping.Add((cache2, inputsMapping) =>
                                    inputsMapping.Add(inputName,
                                                      new Sequence.InputMapping
                                                      {
                                                          OutputName = outputName,
                                                          Source = source
                                                      }));
                        }
                    }
                    #endregion Records information about the Inputs Mapping

                    #region Records Information about the Factory that created the node
                    // Kept so the factory can later be matched by type name together with its
                    // description.
                    var originatingFactoryTypeFullName = node.OriginatingFactory.GetType().FullName;
                    // Root factories are reused as the same instance, so no lookup is needed and
                    // such a step is never reported missing.
                    if (Sequence.RootFactories.Contains(node.OriginatingFactory))
                    {
                        _getFactory = (cache2, newParent) => node.OriginatingFactory;
                    }
                    else
                    {
                        _originatingFactoryDescription = node.OriginatingFactory.Description;
                        // Walks up from the clipped step to the nearest ancestor context with an
                        // entry in the serialization cache; the factory is then searched among the
                        // factories of the context pasted from that snippet.
                        for (Sequence.SetNode parent = node.Parent; parent != null; parent = parent.Parent)
                        {
                            SnippetContextNode snippetNode;
                            if (parent is Sequence.ContextNode &&
                                cache.MapContexts.TryGetValue(parent as Sequence.ContextNode, out snippetNode))
                            {
                                _getFactory = (cache2, newParent) =>
                                    Deserializer.FindStepFactory(
                                        cache2.MapContexts[snippetNode].FactoriesUnique,
                                        originatingFactoryTypeFullName,
                                        _originatingFactoryDescription);
                                break;
                            }
                        }
                    }
                    // Fallback: records which context held the factory for the error report, and
                    // searches from the paste location instead.
                    if (_getFactory == null)
                    {
                        // Nearest ancestor context whose unique factories include the step's
                        // factory; that context's own factory description goes into
                        // MissingFactoryInfo.
                        for (Sequence.SetNode parent = node.Parent; parent != null; parent = parent.Parent)
                        {
                            if (parent is Sequence.ContextNode && parent.FactoriesUnique.Contains(node.OriginatingFactory))
                            {
                                _originatingContextFactoryDescription = (parent as Sequence.ContextNode).OriginatingFactory.Description;
                                break;
                            }
                        }
                        // At paste time this walks from newParent to the root and takes the first
                        // context whose factories match by type name and description. For example,
                        // pasting under set S inside context B inside context A tries B before A,
                        // and returns null if neither matches.
                        _getFactory = (cache2, newParent) =>
                        {
                            for (Sequence.SetNode par = newParent; par != null; par = par.Parent)
                            {
                                if (par is Sequence.ContextNode)
                                {
                                    var stepFactory = Deserializer.FindStepFactory((par as Sequence.ContextNode).FactoriesUnique,
                                                                                   originatingFactoryTypeFullName,
                                                                                   _originatingFactoryDescription);
                                    if (stepFactory != null)
                                        return stepFactory;
                                }
                            }
                            return null;
                        };
                    }
                    #endregion Records Information about the Factory that created the node

                    #region Records Serialized Version of the step
                    // Serialized once at clip time; any files the prototype emits are kept by this
                    // node's own file service.
                    node.StepPrototype.Serialize(new StreamProxy(_serializedStep), _fileServices);
                    #endregion Records Serialized Version of the step
                }

                public override Sequence.Node Paste(SnippetDeserializationCache cache, Action<Sequence.Node> addFunc, Sequence.SetNode parent)
                {
                    // Null means no factory was found; the step is recorded and skipped, and
                    // Snippet.Paste later discards the subtree.
                    var stepFactory = _getFactory(cache, parent);
                    if (stepFactory == null)
                    {
                        cache.MissingFactories.Add(
                            new MissingFactoryInfo
                            {
                                FailedStepName = _name,
                                OriginatingContextFactoryDescription = _originatingContextFactoryDescription
                            });
                        return null;
                    }
                    else
                    {
                        // Create Node
                        _serializedStep.Seek(0, SeekOrigin.Begin);
                        var newNode = new Sequence.StepNode(stepFactory, stepFactory.Deserialize(new StreamProxy(_serializedStep), _fileServices)) { Name = _name };
                        // The node is placed in its parent first, and its input mappings are
                        // restored after that.
                        addFunc(newNode);

                        // Map Inputs
                        foreach (var remap in _remapping)
                        {
                            remap(cache, newNode.InputsMapping);
                        }

                        return newNode;
                    }
                }

                /// <summary>
                /// Fields are nulled after disposing, so a second call does nothing.
                /// </summary>
                public override void Dispose()
                {
                    if (_serializedStep != null)
                        _serializedStep.Dispose();
                    if (_fileServices != null)
                        _fileServices.Dispose();
                    _serializedStep = null;
                    _fileServices = null;
                }
            }

            /// <summary>
            /// Traveller that turns each node it receives into the matching snippet node and
            /// appends it to Children, passing the same Cache on so nested nodes share it.
            /// </summary>
            private class SnippetSetSerializeHelper : Sequence.ISequenceNodeTraveller
            {
                public List<SnippetNode> Children;
                public SnippetSerializationCache Cache;

                void Sequence.ISequenceNodeTraveller.ReceiveContextNode(Sequence.ContextNode contextNode)
                {
                    Children.Add(new SnippetContextNode(Cache, contextNode));
                }

                void Sequence.ISequenceNodeTraveller.ReceiveStepNode(Sequence.StepNode stepNode)
                {
                    Children.Add(new SnippetStepNode(Cache, stepNode));
                }

                void Sequence.ISequenceNodeTraveller.ReceiveSetNode(Sequence.SetNode setNode)
                {
                    Children.Add(new SnippetSetNode(Cache, setNode));
                }
            }

            /// <summary>
            /// Snippet of a context node: its serialized device context plus the snippets of its
            /// children, kept in traversal order.
            /// </summary>
            private class SnippetContextNode : SnippetNode
            {
                private string _name;
                private IDeviceContextFactory _factory;
                private SnippetFileServices _fileServices = new SnippetFileServices();
                private MemoryStream _serializedContext = new MemoryStream();
                private List<SnippetNode> _children = new List<SnippetNode>();

                public SnippetContextNode(SnippetSerializationCache cache, Sequence.ContextNode node)
                {
                    _name = node.Name;
                    _factory = node.OriginatingFactory;
                    // Uses its own file service, separate from those of its steps.
                    node.DeviceContextPrototype.Serialize(new StreamProxy(_serializedContext), _fileServices);
                    // Builds the child snippets recursively; each nested container does the same
                    // with its own children list.
                    node.Transverse(new SnippetSetSerializeHelper
                    {
                        Cache = cache,
                        Children = _children
                    });
                }

                /// <summary>
                /// Children are pasted after the context is attached, each appended at the end with
                /// the new context as parent, so steps inside it search its factories first.
                /// </summary>
                public override Sequence.Node Paste(SnippetDeserializationCache cache, Action<Sequence.Node> addFunc, Sequence.SetNode parent)
                {
                    _serializedContext.Seek(0, SeekOrigin.Begin);
                    var newNode = new Sequence.ContextNode(_factory, _factory.Deserialize(_serializedContext, _fileServices)) { Name = _name };
                    addFunc(newNode);
                    // Null results from children with missing factories are ignored here; the
                    // shared cache carries the failure back to Snippet.Paste.
                    foreach (var child in _children)
                    {
                        child.Paste(cache, newNode.AddNodeAtEnd, newNode);
                    }
                    return newNode;
                }

                /// <summary>
                /// Disposes the children first, then its own stream and file service; a second call
                /// does nothing.
                /// </summary>
                public override void Dispose()
                {
                    if (_children != null)
                    {
                        foreach (var child in _children)
                        {
                            child.Dispose();
                        }
                    }

                    if (_serializedContext != null)
                        _serializedContext.Dispose();
                    if (_fileServices != null)
                        _fileServices.Dispose();
                    _children = null;
                    _serializedContext = null;
                    _fileServices = null;
                }
            }

            /// <summary>
            /// Snippet of a plain set node, holding only its name and its children's snippets.
            /// </summary>
            private class SnippetSetNode : SnippetNode
            {
                private string _name;
                private List<SnippetNode> _children = new List<SnippetNode>();

                public SnippetSetNode(SnippetSerializationCache cache, Sequence.SetNode node)
                {
                    _name = node.Name;
                    node.Transverse(new SnippetSetSerializeHelper { Cache = cache, Children = _children });
                }

                /// <summary>
                /// Recreates an empty set, attaches it, then appends the children in recorded order
                /// with the new set as their parent.
                /// </summary>
                public override Sequence.Node Paste(SnippetDeserializationCache cache, Action<Sequence.Node> addFunc, Sequence.SetNode parent)
                {
                    var newNode = new Sequence.SetNode { Name = _name };
                    addFunc(newNode);
                    foreach (var child in _children)
                    {
                        child.Paste(cache, newNode.AddNodeAtEnd, newNode);
                    }
                    return newNode;
                }

                public override void Dispose()
                {
                    if (_children != null)
                    {
                        foreach (var child in _children)
                        {
                            child.Dispose();
                        }
                    }
                    _children = null;
                }
            }
        }
    }
}
