/*
 * Writes a sequence tree as nested XML while visiting it. Each Receive method opens an element,
 * writes attributes, and then, for sets and contexts, calls Transverse between the start and end
 * tags. Whatever that visit reports therefore lands inside the parent's element, so the XML
 * nesting follows the tree.
 */
using System.Linq;
using System.Text;
using System.Xml;
using static StepSequencing.Sequence;

namespace StepSequencing
{
    /// <summary>
    /// Writes a readable XML outline of a sequence tree next to its saved file: one element per
    /// set, context and step with its name and factory, and each step's input links.
    /// </summary>
    internal class SequenceTextSummarizer : ISequenceNodeTraveller
    {
        private readonly XmlWriter _writer;

        private SequenceTextSummarizer(XmlWriter writer)
        {
            _writer = writer;
        }

        public static void SummarizeToFile(SetNode root, string path)
        {
            // UTF8Encoding(false) writes no byte-order mark, and Indent puts each element on its
            // own indented line.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            // The using block disposes the writer, closing the file even if the visit throws.
            using (var writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartDocument();
                // Reveal hands the root to the matching Receive method, which starts the
                // recursion.
                root.Reveal(new SequenceTextSummarizer(writer));
                writer.WriteEndDocument();
            }
        }

        public void ReceiveSetNode(SetNode setNode)
        {
            // Set elements carry only a name; contexts and steps also record their factory.
            _writer.WriteStartElement("Set");
            _writer.WriteAttributeString("Name", setNode.Name);
            setNode.Transverse(this);
            _writer.WriteEndElement();
        }

        public void ReceiveContextNode(ContextNode contextNode)
        {
            _writer.WriteStartElement("Context");
            _writer.WriteAttributeString("Name", contextNode.Name);
            _writer.WriteAttributeString("Factory", contextNode.OriginatingFactory.Description);
            contextNode.Transverse(this);
            _writer.WriteEndElement();
        }

        public void ReceiveStepNode(StepNode stepNode)
        {
            _writer.WriteStartElement("Step");
            _writer.WriteAttributeString("Name", stepNode.Name);
            _writer.WriteAttributeString("Factory", stepNode.OriginatingFactory.Description);
            // Sorting by input name with the default string comparer makes the output independent
            // of the mapping's enumeration order.
            foreach (var mapping in stepNode.InputsMapping.OrderBy(m => m.Key))
            {
                _writer.WriteStartElement("Input");
                _writer.WriteAttributeString("Name", mapping.Key);
                _writer.WriteAttributeString("Source", mapping.Value.Source.Name);
                _writer.WriteAttributeString("Output", mapping.Value.OutputName);
                _writer.WriteEndElement();
            }
            _writer.WriteEndElement();
        }
    }
}
