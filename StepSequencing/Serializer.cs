/*
 * Writes a sequence tree as one main binary record stream, plus per-node sub-nodes and data files
 * created through FileSaving into which step and context prototypes serialize themselves. The
 * static Serialize first reveals the tree to assign ids, then again to resolve input mappings to
 * those ids, and only then walks it with a Serializer instance. Each record starts with an Int32
 * tag (1 set, 2 context, 3 step). Set and context records end with a 0 tag, and the tag-4
 * input-mapping block follows the whole tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static StepSequencing.Sequence;
using StepInterfaces;

namespace StepSequencing
{
    internal class Serializer : ISequenceNodeTraveller, IDisposable
    {
        /// <summary>
        /// The mapping pass reads MapStepToId, so the id pass must run first. The mappings are
        /// written inside the using block while the main writer is still open.
        /// </summary>
        public static void Serialize(SetNode baseNode, Stream stream, UserLevel user)
        {
            var idMapping = new SequenceIdMapping();
            baseNode.Reveal(idMapping);

            var mappingToIds = new InputMappingToIds(idMapping.MapStepToId);
            baseNode.Reveal(mappingToIds);

            using (var serializer = new Serializer(idMapping, stream, user))
            {
                baseNode.Reveal(serializer);
                serializer.WriteInputMappings(mappingToIds);
            }
        }

        public static void Serialize(SetNode baseNode, string filePath, UserLevel user)
        {
            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                Serialize(baseNode, stream, user);
            }
        }

        /// <summary>
        /// Pushes the root FileSaving node so that Main and the top-level nodes' files go under it.
        /// It then writes the header: format code bytes, the Int32 version, then the user-level
        /// code bytes.
        /// </summary>
        private Serializer(SequenceIdMapping idMapping, Stream outputStream, UserLevel user)
        {
            _idMapping = idMapping;
            _outputStream = outputStream;
            _fileSaving = new FileSaving(outputStream);
            _outputStack.Push(FileSaving.Node.MakeRootNode(_fileSaving));
            _mainSequenceStream = _outputStack.Peek().CreateSequenceFile("Main");
            _mainSequenceWriter = new BinaryWriter(_mainSequenceStream);

            _mainSequenceWriter.Write(Serialization.FormatCode, 0, Serialization.FormatCode.Length);
            _mainSequenceWriter.Write(1); // serialization format version

            switch (user)
            {
                case UserLevel.Engineering:
                    _mainSequenceWriter.Write(Serialization.EngUserCode, 0, Serialization.EngUserCode.Length);
                    break;
                case UserLevel.Manufacturing:
                    _mainSequenceWriter.Write(Serialization.ManUserCode, 0, Serialization.ManUserCode.Length);
                    break;
                case UserLevel.Service:
                    _mainSequenceWriter.Write(Serialization.SvcUserCode, 0, Serialization.SvcUserCode.Length);
                    break;
            }

        }

        /// <summary>
        /// A second call does nothing. The writer is disposed first so its buffered bytes reach the
        /// main sequence stream before that stream and the FileSaving are disposed.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;

            _mainSequenceWriter.Dispose();
            _mainSequenceStream.Dispose();
            _fileSaving.Dispose();
        }

        /// <summary>
        /// Layout: tag 4, the Int32 step count, then for each step its id, an Int32 mapping count
        /// and each mapping as source id, source output name and input name. A step with two
        /// mappings writes its id, 2, then two triples. Strings are length-prefixed by
        /// BinaryWriter.
        /// </summary>
        private void WriteInputMappings(InputMappingToIds mappingToIds)
        {
            _mainSequenceWriter.Write((Int32)4);
            _mainSequenceWriter.Write(mappingToIds.MapStepIdToMappings.Count);

            foreach(var kv in mappingToIds.MapStepIdToMappings)
            {
                _mainSequenceWriter.Write(kv.Key);
                _mainSequenceWriter.Write(kv.Value.Length);
                for (int i = 0; i < kv.Value.Length; i++)
                {
                    _mainSequenceWriter.Write(kv.Value[i].SourceId);
                    _mainSequenceWriter.Write(kv.Value[i].SourceOutputName);
                    _mainSequenceWriter.Write(kv.Value[i].InputName);
                }
            }

        }

        /// <summary>
        /// Writes tag 2, id, name, the factory type's full name, assembly full name and
        /// description. Then it writes the prototype's data file, the children's records inline,
        /// and finally 0.
        /// </summary>
        void ISequenceNodeTraveller.ReceiveContextNode(ContextNode contextNode)
        {
            // ID
            Int32 contextId = _idMapping.MapContextToId[contextNode];
            _mainSequenceWriter.Write((Int32)2);
            _mainSequenceWriter.Write(contextId);

            // Node Name
            _mainSequenceWriter.Write(contextNode.Name);

            // Originating Factory
            var factoryType = contextNode.OriginatingFactory.GetType();

            var factoryDescription = contextNode.OriginatingFactory.Description;

            _mainSequenceWriter.Write(factoryType.FullName);
            _mainSequenceWriter.Write(factoryType.Assembly.FullName);
            _mainSequenceWriter.Write(factoryDescription);

            // Device Context
            var subNodeName = "Context " + contextId.ToString() + " " + contextNode.Name;
            // For context 5 named Scope this gives sub-node 'Context 5 Scope' and data file
            // 'Context 5 Scope.data', both under the current top node. The prototype receives both
            // the data stream and the sub-node.
            var contextNodeSaving = _outputStack.Peek().SubNode(subNodeName);
            using (Stream dataStream = _outputStack.Peek().CreateSequenceFile(subNodeName + ".data"))
            {
                contextNode.DeviceContextPrototype.Serialize(dataStream, contextNodeSaving);
            }

            // Process Node Contents using context node
            _outputStack.Push(contextNodeSaving);

            // Contents of context node
            contextNode.Transverse(this);

            // While this context's sub-node was on top, children put their files in it. Popping
            // restores the parent for the siblings that follow.
            _outputStack.Pop();

            _mainSequenceWriter.Write((Int32)0);
        }

        /// <summary>
        /// A step has no children, so it writes no 0 terminator. Its context is looked up through
        /// its originating factory. When there is none, the context id and local id are -1 and the
        /// name is empty.
        /// </summary>
        void ISequenceNodeTraveller.ReceiveStepNode(StepNode stepNode)
        {
            // ID
            Int32 stepId = _idMapping.MapStepToId[stepNode];
            _mainSequenceWriter.Write((Int32)3);
            _mainSequenceWriter.Write(stepId);

            // Node Name
            _mainSequenceWriter.Write(stepNode.Name);

            // Context/Parent
            ContextNode contextParent;
            _idMapping.MapStepFactoryToContext.TryGetValue(stepNode.OriginatingFactory, out contextParent);
            Int32 contextId = contextParent == null ? -1 : _idMapping.MapContextToId[contextParent];
            string contextName = contextParent == null ? "" : contextParent.Name;
            Int32 contextLocalId = contextParent == null ? -1 : _idMapping.MapStepFactoryToContextLocalId[stepNode.OriginatingFactory];
            var factoryType = stepNode.OriginatingFactory.GetType();
            var factoryDescription = stepNode.OriginatingFactory.Description;
            // This field order is the step record layout after the name.
            _mainSequenceWriter.Write(contextId);
            _mainSequenceWriter.Write(contextName);
            _mainSequenceWriter.Write(factoryType.FullName);
            _mainSequenceWriter.Write(factoryType.Assembly.FullName);
            _mainSequenceWriter.Write(factoryDescription);
            _mainSequenceWriter.Write(contextLocalId);

            // Step Prototype
            var subNodeName = "Step " + stepId.ToString() + " " + stepNode.Name;
            var stepNodeSaving = _outputStack.Peek().SubNode(subNodeName);
            using (Stream dataStream = _outputStack.Peek().CreateSequenceFile(subNodeName + ".data"))
            {
                stepNode.StepPrototype.Serialize(dataStream, stepNodeSaving);
            }
        }

        /// <summary>
        /// Like a context record without factory or data file: tag 1, id, name, then the children
        /// inside a 'Set &lt;id&gt; &lt;name&gt;' sub-node, then 0.
        /// </summary>
        void ISequenceNodeTraveller.ReceiveSetNode(SetNode setNode)
        {
            Int32 setId = _idMapping.MapSetToId[setNode];
            _mainSequenceWriter.Write((Int32)1);
            _mainSequenceWriter.Write(setId);

            // Node Name
            _mainSequenceWriter.Write(setNode.Name);

            var subNodeName = "Set " + setId.ToString() + " " + setNode.Name;
            var setNodeSaving = _outputStack.Peek().SubNode(subNodeName);

            _outputStack.Push(setNodeSaving);
            setNode.Transverse(this);
            _outputStack.Pop();
            _mainSequenceWriter.Write((Int32)0); // terminate list
        }

        private SequenceIdMapping _idMapping;
        private Stream _outputStream;
        /// <summary>
        /// The top is the FileSaving node under which the node being written creates its sub-node
        /// and data file.
        /// </summary>
        private Stack<FileSaving.Node> _outputStack = new Stack<FileSaving.Node>();

        private FileSaving _fileSaving;

        private Stream _mainSequenceStream;
        private BinaryWriter _mainSequenceWriter;

        private bool _disposed = false;
    }
}
