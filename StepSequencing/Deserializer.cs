/*
 * Loads a saved step sequence from a zip archive and rebuilds its tree of sets, contexts and
 * steps. The constructor opens the "Main" entry and checks its header: format code, version and
 * user permission. Deserialize then calls ReadNodes and ReadInputMappings, which read command
 * records from the same reader. Each set, context or step is registered in
 * SequenceIdReverseMapping so later records can refer to it by id. Each context's or step's
 * payload sits in its own archive entry and is handed to the matching factory. Missing factories
 * and contexts are collected and thrown together once the whole file has been read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static StepSequencing.Sequence;
using static StepSequencing.Serialization;

namespace StepSequencing
{
    /// <summary>
    /// Maps the ids read from the main sequence stream to the nodes built for them, so steps can
    /// find their context and input mappings can find their steps.
    /// </summary>
    class SequenceIdReverseMapping
    {
        /// <summary>
        /// Dictionary.Add throws on a repeated id, so each context id may appear only once in a
        /// file.
        /// </summary>
        public void NewContext(Int32 id, Sequence.ContextNode node)
        {
            MapIdToContext.Add(id, node);

            // Warning: the following relies on the enumeration order of the "step factories" being consistent and straightforward.
            Dictionary<int, StepInterfaces.IStepFactory> dictionararyIndexToStepFactory = new Dictionary<int, StepInterfaces.IStepFactory>();
            // Positions count from 0 in enumeration order: the first factory enumerated gets index
            // 0, the third gets index 2.
            int i = 0;
            foreach (var sf in node.DeviceContextPrototype.StepFactories)
            {
                dictionararyIndexToStepFactory.Add(i++, sf);
            }

            MapContextLocalIdToStepFactory.Add(node, dictionararyIndexToStepFactory);
        }
        
        public void NewSet(Int32 id, Sequence.SetNode node)
        {
            MapIdToSet.Add(id, node);
        }

        public void NewStep( Int32 id, Sequence.StepNode node)
        {
            MapIdToStep.Add(id, node);   
        }

        public Dictionary<Int32, Sequence.SetNode> MapIdToSet = new Dictionary<Int32, Sequence.SetNode>();
        public Dictionary<Int32, Sequence.ContextNode> MapIdToContext = new Dictionary<Int32, Sequence.ContextNode>();
        public Dictionary<Int32, Sequence.StepNode> MapIdToStep = new Dictionary<Int32, Sequence.StepNode>();

        /// <summary>
        /// Keyed by the context node itself rather than its id; each value is the position table
        /// built in NewContext.
        /// </summary>
        public Dictionary<Sequence.ContextNode, Dictionary<int, StepInterfaces.IStepFactory>> MapContextLocalIdToStepFactory = new Dictionary<Sequence.ContextNode, Dictionary<int, StepInterfaces.IStepFactory>>();
    }

    /// <summary>
    /// Holds the state for one load: the archive, the reader over the "Main" entry, the id map and
    /// the collected errors. It is only created inside Deserialize and CanOpen.
    /// </summary>
    class Deserializer : IDisposable
    {
        bool _disposed = false;
        Stream _inputStream;
        FileLoading _fileLoading;

        /// <summary>
        /// Filled while nodes load; LoadStepNode looks up contexts in it and ReadInputMappings
        /// looks up steps.
        /// </summary>
        SequenceIdReverseMapping _idMapping = new SequenceIdReverseMapping();

        Stream _mainSequenceStream;
        BinaryReader _mainSequenceReader;

        /// <summary>
        /// Taken from the header; every set read is stamped with it.
        /// </summary>
        Sequence.UserLevel _stepSetUserLevel;

        readonly Int32 _versionWritten;

        FileLoading.Node _rootFileNode;

        /// <summary>
        /// Failures that don't stop reading are kept here, so every one of them can be reported
        /// after the whole file has been read.
        /// </summary>
        private List<Sequence.Deserialization.Error> _loadErrors = new List<Sequence.Deserialization.Error>();

        /// <summary>
        /// Reads the header in this order: format code characters, an Int32 version and, for
        /// version 1 only, a user code. It throws FormatException when any check fails; otherwise
        /// the reader is left at the first command code.
        /// </summary>
        private Deserializer(Stream inputStream, Sequence.UserLevel user)
        {
            _inputStream = inputStream;

            _fileLoading = new FileLoading(inputStream);

            _rootFileNode = FileLoading.Node.MakeRootNode(_fileLoading);
            _mainSequenceStream = _rootFileNode.RetrieveSequenceFile("Main");
            _mainSequenceReader = new BinaryReader(_mainSequenceStream);

            // Check the format and version.
            var formatBytes = _mainSequenceReader.ReadChars(FormatCode.Length);
            // Both the code and the version are read before the code is compared.
            _versionWritten = _mainSequenceReader.ReadInt32();

            // Compare format code, and test for version number.
            for (int i = 0; i < FormatCode.Length; i++ )
            {
                if (formatBytes[i] != FormatCode[i])
                    throw new FormatException();
            }
            // Only versions 0 and 1 are accepted.
            if (_versionWritten > 1)
            {
                throw new FormatException("The file being opened is of a newer format than is supported in this software");
            }
 
            // Treat as version 0.
            if (_versionWritten == 0)
            {
                // Version 0 files carry no user code, and only an Engineering user may open them.
                _stepSetUserLevel = UserLevel.None;

                if (user != UserLevel.Engineering)
                {
                    throw new FormatException(user.ToString() + " user does not have permission to execute this step set");
                }
            }

            // Treat as version 1.
            else
            {
                // Check eng/svc/man code and set the user level.
                string userCode = new string(_mainSequenceReader.ReadChars(EngUserCode.Length));

                // The code read is EngUserCode.Length characters long and is compared whole
                // against each of the three codes; any other text is refused.
                if (userCode == new string(ManUserCode))
                {
                    _stepSetUserLevel = UserLevel.Manufacturing;
                }
                else if (userCode == new string(SvcUserCode))
                {
                    _stepSetUserLevel = UserLevel.Service;
                }
                else if (userCode == new string(EngUserCode))
                {
                    _stepSetUserLevel = UserLevel.Engineering;
                }
                else
                {
                    throw new FormatException("");
                }

                // A None user is refused by every version 1 file, because the level here is always
                // one of the three matched above. A Service user opens only Service sets, and any
                // other user level opens all three.
                if (user == UserLevel.None && _stepSetUserLevel != UserLevel.None ||
                    user == UserLevel.Service && _stepSetUserLevel != UserLevel.Service)
                {
                    throw new FormatException(user.ToString() + " cannot open " + _stepSetUserLevel.ToString() + " step sets.");
                }
            }
        }

        /// <summary>
        /// Nodes must be read before input mappings, because the mappings follow them in the stream
        /// and look up steps by id. If any error was collected, the tree is dropped and one
        /// exception carrying all errors is thrown; the using block closes the archive either way.
        /// </summary>
        public static Sequence.SetNode Deserialize(Stream stream, Sequence.UserLevel user)
        {
            using (Deserializer deserializer = new Deserializer(stream, user))
            {
                Sequence.SetNode root = deserializer.ReadNodes();
                deserializer.ReadInputMappings(deserializer._idMapping.MapIdToStep);
                if (deserializer._loadErrors.Any())                
                    throw new Sequence.Deserialization.DeserializeErrorsException(deserializer._loadErrors);

                return root;
            }
        }

        public static Sequence.SetNode Deserialize(string filePath, Sequence.UserLevel user)
        {
            // Read-only access, and other readers may open the file at the same time.
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return Deserialize(fileStream, user);
            }
        }

        /// <summary>
        /// Reads only the header: false when it refuses this user.
        /// </summary>
        internal static bool CanOpen(string filePath, Sequence.UserLevel user)
        {
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try
                {
                    // Construction runs every header check, and Dispose then closes the archive
                    // straight away.
                    new Deserializer(fileStream, user).Dispose();
                    return true;
                }
                catch (FormatException)
                {
                    // Only FormatException counts as a refusal; other exceptions, such as from an
                    // archive that can't be read, pass to the caller.
                    return false;
                }
            }
        }

        public void Dispose()
        {
            // Later calls do nothing.
            if (_disposed)
                return;

            _disposed = true;

            _mainSequenceReader.Dispose();
            _mainSequenceStream.Dispose();
            _fileLoading.Dispose();
        }

        /// <summary>
        /// Rebuilds the tree from command codes. NewSet and NewContext open a level and push the
        /// enclosing frame, NewStep adds to the current level, and Return closes one level. Each
        /// frame pairs the set that receives nodes with the archive folder holding their data
        /// entries. Returns null when the stream doesn't begin with NewSet.
        /// </summary>
        Sequence.SetNode ReadNodes()
        {
            Stack<KeyValuePair<SetNode, FileLoading.Node>> currentNode = new Stack<KeyValuePair<SetNode, FileLoading.Node>>();
            var frame = new KeyValuePair<SetNode, FileLoading.Node>(null, _rootFileNode);

            // Step set is always first object stored
            CommandCode nextCommand = (CommandCode)_mainSequenceReader.ReadInt32();
            if (nextCommand != CommandCode.NewSet)
            {
                return null;
            }

            // Process objects for this step set, calling recursively for new sub step sets
            do
            {
                switch (nextCommand)
                {
                    case CommandCode.NewStep:
                        {
                            // Load new Step from current stream
                            StepNode step = LoadStepNode(frame.Value);
                            if (step != null)
                            {
                                // A step whose factory or context wasn't found comes back null and
                                // is left out. Its data sits in its own entry, so the main stream
                                // stays in step.
                                frame.Key.AddNodeAtEnd(step);
                            }
                        }
                        break;

                    case CommandCode.NewContext:
                        {
                            FileLoading.Node stackPush = null;

                            // Load new Context from current stream and push it onto the stack for subsequent steps
                            var context = LoadContextNode(identifier => stackPush = frame.Value.SubNode(identifier), frame.Value);
                            // When the context factory is missing, a plain set with the same name
                            // is added, so the steps and the Return that follow still have a
                            // level.
                            frame.Key.AddNodeAtEnd(context);
                            currentNode.Push(frame);
                            frame = new KeyValuePair<SetNode, FileLoading.Node>(context, stackPush);
                        }
                        break;

                    case CommandCode.NewSet:
                        {
                            // Read new SetNode
                            FileLoading.Node stackPush = null;
                            SetNode newSetNodeNew = LoadSetNode(identifier => stackPush = frame.Value.SubNode(identifier));
                            newSetNodeNew.UserLevel = _stepSetUserLevel;
                            // Only the outermost set has no parent, since the first frame's key is
                            // null.
                            if (frame.Key != null)
                                frame.Key.AddNodeAtEnd(newSetNodeNew);

                            currentNode.Push(frame);
                            frame = new KeyValuePair<SetNode, FileLoading.Node>(newSetNodeNew, stackPush);
                        }
                        break;

                    case CommandCode.Return:
                        {
                            // Trace: the first NewSet pushes the (null, root) frame, count 1. A
                            // nested NewSet pushes again, count 2, and its Return pops back to the
                            // outer set, count 1. The next Return sees count 1 and returns the
                            // outermost set without popping.
                            if (currentNode.Count == 1)
                                return frame.Key;

                            frame = currentNode.Pop();
                        }
                        break;
                }
                nextCommand = (CommandCode)_mainSequenceReader.ReadInt32();
            } while (currentNode.Count > 0);
            return null;
        }

        void ReadInputMappings(IReadOnlyDictionary<Int32, StepNode> mapIdToStep)
        {
            // A file whose node records aren't followed by the InputMappings code is read as
            // having no mappings.
            CommandCode code = (CommandCode)_mainSequenceReader.ReadInt32();
            if (code != CommandCode.InputMappings)
            {
                return;
            }

            // Layout: a step count, then for each step its id, an input count and that many
            // triples of source step id, output name and input name.
            Int32 numSteps = _mainSequenceReader.ReadInt32();
            for (int steps = 0; steps < numSteps; steps++)
            {
                Int32 stepId = _mainSequenceReader.ReadInt32();

                StepNode step;
                // step stays null for an unknown id, but every field of its inputs is still read,
                // so the stream position stays right.
                mapIdToStep.TryGetValue(stepId, out step);

                Int32 numInputs = _mainSequenceReader.ReadInt32();
                for (int input = 0; input < numInputs; input++)
                {
                    Int32 sourceStepId = _mainSequenceReader.ReadInt32();
                    string sourceDataName = _mainSequenceReader.ReadString();
                    string inputName = _mainSequenceReader.ReadString();
                    // A mapping is kept only when both steps were loaded; links to or from dropped
                    // steps are skipped without recording an error.
                    if (mapIdToStep.ContainsKey(sourceStepId) && mapIdToStep.ContainsKey(stepId))
                    {
                        step.InputsMapping.Add(inputName, new Sequence.InputMapping
                        {
                            Source = mapIdToStep[sourceStepId],
                            OutputName = sourceDataName
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Matches on the runtime type's full name only; the assembly name isn't compared and
        /// appears only in error reports.
        /// </summary>
        private static IEnumerable<T> FindFromTypeFullName<T>(IEnumerable<T> input, string typeFullName)
        {
            return input.Where(f => f.GetType().FullName == typeFullName);
        }

        /// <summary>
        /// Record fields: Int32 id, name, factory type name, factory assembly name and factory
        /// description. The context's own folder comes from pushStack, while its data entry
        /// "&lt;identifier&gt;.data" is read from the enclosing folder topOfStack.
        /// </summary>
        SetNode LoadContextNode(Func<string, FileLoading.Node> pushStack, FileLoading.Node topOfStack)
        {
            Int32 key = _mainSequenceReader.ReadInt32();
            string contextName = _mainSequenceReader.ReadString();
            string contextFactoryTypeFullName = _mainSequenceReader.ReadString();
            string contextFactoryAssemblyFullName = _mainSequenceReader.ReadString();
            string factoryDescription = _mainSequenceReader.ReadString();

            string identifier = "Context " + key.ToString() + " " + contextName;
            FileLoading.Node currentNode = pushStack(identifier);

            var factorySearchResult = FindFromTypeFullName(Sequence.DeviceContextFactories, contextFactoryTypeFullName);
            // The description is used only to narrow several factories of one type. If more than
            // one still match, the first is taken; if none match, the missing-factory error is
            // recorded.
            if (factorySearchResult.Count() > 1)
                factorySearchResult = factorySearchResult.Where(f => f.Description == factoryDescription);

            SetNode returnSetNode = null;
            if (factorySearchResult.Any())
            {
                StepInterfaces.IDeviceContextFactory factory = factorySearchResult.First();
                ContextNode contextNew;
                // The entry stream is disposed as soon as the factory's Deserialize returns, so
                // the factory must finish reading it inside that call.
                using (System.IO.Stream contextFile = topOfStack.RetrieveSequenceFile(identifier + ".data"))
                {
                    contextNew = new ContextNode(factory, factory.Deserialize(contextFile, currentNode)) { Name = contextName };
                    returnSetNode = contextNew;
                }
                // Only contexts with a factory are registered, so steps naming a context that
                // failed record MissingStepContextError.
                _idMapping.NewContext(key, contextNew);
            }
            else
            {
                _loadErrors.Add(new Sequence.Deserialization.MissingContextFactoryError()
                {
                    NameOfFailedContext = contextName,
                    MissingContextFactoryTypeFullName = contextFactoryTypeFullName,
                    MissingContextFactoryAssemblyFullName = contextFactoryAssemblyFullName,
                    MissingContextFactoryDescription = factoryDescription
                });
                // The returned SetNode keeps the tree's shape, and the collected error still makes
                // Deserialize throw at the end.
                returnSetNode = new SetNode {Name = contextName};
            }

            return returnSetNode;
        }

        /// <summary>
        /// Unlike the context search, this needs exactly one match. Example: two factories of the
        /// same type with descriptions "A" and "B" and a saved "B" returns the "B" one. If both are
        /// described "B", or no type matches, it returns null.
        /// </summary>
        internal static StepInterfaces.IStepFactory FindStepFactory(IEnumerable<StepInterfaces.IStepFactory> factories, string originatingFactoryTypeFullName, string originatingFactoryDescription)
        {
            IEnumerable<StepInterfaces.IStepFactory> returnedFactories = FindFromTypeFullName(factories, originatingFactoryTypeFullName);

            // if there are more than one factory, then try to narrow it down by using the extended id.       
            if (returnedFactories.Skip(1).Any())
                returnedFactories = returnedFactories.Where(f => f.Description == originatingFactoryDescription);

            if (returnedFactories.Count() == 1)
                return returnedFactories.First();
            else
                return null;
        }

        /// <summary>
        /// Record fields: id, step name, context id, context name, factory type name, assembly
        /// name, description and an Int32 factory index. Returns null when no factory is found.
        /// </summary>
        StepNode LoadStepNode(FileLoading.Node topOfStack)
        {
            Int32 key = _mainSequenceReader.ReadInt32();
            string stepName = _mainSequenceReader.ReadString();
            Int32 contextId = _mainSequenceReader.ReadInt32();

            string contextName = _mainSequenceReader.ReadString();

            string originatingFactoryTypeFullName = _mainSequenceReader.ReadString();
            string originatingFactoryAssemblyFullName = _mainSequenceReader.ReadString();
            string originatingFactoryDescription = _mainSequenceReader.ReadString();

            Int32 originaingFactoryId = _mainSequenceReader.ReadInt32();

            StepInterfaces.IStepFactory factory = null;

            // The lambda assigns the outer factory variable, so both branches below share one
            // lookup and one error report.
            Action<IEnumerable<StepInterfaces.IStepFactory>> findFactory = (IEnumerable<StepInterfaces.IStepFactory> factories) =>
            {
                // Find the matching step factory
                factory = FindStepFactory(factories, originatingFactoryTypeFullName, originatingFactoryDescription);
                if (factory == null)
                {
                    _loadErrors.Add(new Sequence.Deserialization.MissingStepFactoryError()
                    {
                        MissingStepFactoryAssemblyFullName = originatingFactoryAssemblyFullName,
                        MissingStepFactoryDescription = originatingFactoryDescription,
                        MissingStepFactoryTypeFullName = originatingFactoryTypeFullName,
                        NameOfFailedStep = stepName
                    });
                }
            };


            // Find step from current context
            if (contextId >= 0)
            {
                // step has context
                ContextNode context = null;
                // A non-negative id names a context loaded earlier, and only that context's
                // FactoriesUnique are searched; a negative id means the step sits outside any
                // context and is matched against RootFactories.
                if (_idMapping.MapIdToContext.TryGetValue(contextId, out context))
                {
                    findFactory(context.FactoriesUnique);
                }
                else
                {
                    // factory stays null here, so the step is dropped.
                    _loadErrors.Add(new Sequence.Deserialization.MissingStepContextError()
                    {
                        NameOfFailedStep = stepName,
                        MissingContextName = contextName
                    });
                }
            }
            else
            {
                findFactory(RootFactories);
            }

            // if any step creation was successful then return the result
            if (factory != null)
            {
                string identifier = "Step " + key.ToString() + " " + stepName;
                // The step's sub-folder is given to the factory for its resource files, while its
                // data entry is read from the enclosing folder, as contexts are.
                FileLoading.Node currentNode = topOfStack.SubNode(identifier);

                using (System.IO.Stream stepFile = topOfStack.RetrieveSequenceFile(identifier + ".data"))
                {
                    // Deserialize data for this step
                    StepNode currentStep = new StepNode(factory, factory.Deserialize(stepFile, currentNode)) { Name = stepName };
                    // Registered only after its data has been read, so input mappings can resolve
                    // to it.
                    _idMapping.NewStep(key, currentStep);
                    return currentStep;
                }
            }
            return null;
        }

        /// <summary>
        /// Record fields: id and name. A set has no data entry; pushStack only hands the caller the
        /// set's folder for its children, and its return value isn't used here.
        /// </summary>
        SetNode LoadSetNode(Func<string, FileLoading.Node> pushStack)
        {
            Int32 key = _mainSequenceReader.ReadInt32();
            string stepSetName = _mainSequenceReader.ReadString();

            string identifier = "Set " + key.ToString() + " " + stepSetName;
            pushStack(identifier);
            SetNode newSetNode = new SetNode { Name = stepSetName };
            _idMapping.NewSet(key, newSetNode);
            return newSetNode;
        }
    }
}
