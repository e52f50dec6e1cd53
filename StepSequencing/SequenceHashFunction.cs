/*
 * Fingerprints the structure of a sequence as an MD5 digest. SequenceTraveller writes the full
 * type name of every context node and step node it visits into a memory stream, while set nodes
 * only recurse. Hash runs this traversal, disposes the writer so that its text is flushed, rewinds
 * the stream and hashes the bytes. Only node type names and their order affect the result, so
 * other node data does not change the hash.
 */
using System.IO;
using System.Security.Cryptography;
using static StepSequencing.Sequence;

namespace StepSequencing
{
    public class SequenceHashFunction
    {
        private class SequenceTraveller : ISequenceNodeTraveller, System.IDisposable
        {
            public MemoryStream _memStream;
            public StreamWriter streamWriter;
            public SequenceTraveller(MemoryStream memStream)
            {
                _memStream = memStream;
                // The writer has a 256-character buffer and leaves the memory stream open, so
                // disposing the writer flushes its text without closing the stream that Hash still
                // reads.
                streamWriter = new StreamWriter(_memStream,System.Text.Encoding.Default,256,true);
            }
            public void Dispose()
            {
                streamWriter.Dispose();
            }

            public void ReceiveContextNode(ContextNode contextNode)
            {
                // The context's name is written before its children are, so nesting order is
                // reflected in the bytes.
                streamWriter.Write(contextNode.GetType().FullName);
                contextNode.Transverse(this);
            }

            public void ReceiveStepNode(StepNode stepNode)
            {
                streamWriter.Write(stepNode.GetType().FullName);
            }

            public void ReceiveSetNode(SetNode setNode)
            {
                setNode.Transverse(this);
            }
        }

        /// <summary>
        /// Compares two hashes to determine if two sequences are different.
        /// </summary>
        
        public static bool AreHashesEqual(byte[] left, byte[] right)
        {
            // Arrays of different lengths, such as a 16-byte digest and a truncated read, are
            // unequal without any bytes being compared.
            if (left.Length != right.Length)
                return false;

            for (int i = 0; i < left.Length; i++)
            {
                if (left[i] != right[i])
                    return false;
            }

            return true;
        }
        public static byte[] Hash(SetNode root)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                // The traveller must be disposed before hashing, or text still held in the
                // writer's buffer would be missing from memStream.
                using (SequenceTraveller traveller = new SequenceTraveller(memStream))
                {
                    root.Transverse(traveller);
                }

                // ComputeHash reads from the current position, which after writing is the end of
                // the stream, so the stream is rewound first.
                memStream.Seek(0, SeekOrigin.Begin);
                var md5=System.Security.Cryptography.MD5.Create();
                
                return  md5.ComputeHash(memStream);
                
            }
        }
    }
}
