/*
 * Saves and restores the run state of a rendered sequence to a file or a stream. The stream holds
 * a version integer, a length-prefixed hash of the source sequence's structure, and then the data
 * of each rendered step node in traversal order. On load, the hash is computed again from the
 * current sequence and compared with the stored one. State written for a differently shaped
 * sequence is therefore rejected with SequenceMismatchException before any step reads its data.
 * Serializer and Deserializer walk set and context nodes in the same way, so each step reads back
 * the bytes it wrote.
 */
using System;
using System.IO;
using System.Text;

// This logic is coupled to Sequence but it is not part of Sequence. 
namespace StepSequencing
{
    public static class RunStateSerialization
    {
        public class SequenceMismatchException : Exception
        {
            public SequenceMismatchException() { }
        }

        public static void SerializeState(this RenderedSetNode root, string path)
        { 
            // FileMode.Create overwrites any existing file, so a save fully replaces earlier
            // state.
            using (FileStream outgoingStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                root.SerializeState(outgoingStream);
            }
        }

        public static void DeserializeState(this RenderedSetNode root, string path)
        {
                using (FileStream incomingStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {  
                    root.DeserializeState(incomingStream);
                }
        }

        private const Int32 StorageVersion = 1;
        public static void SerializeState(this RenderedSetNode root, Stream stream)
        {
            byte[] bytesHash = SequenceHashFunction.Hash(root.SourceNode);

            // With leaveOpen set to true, disposing the writer flushes the header but leaves the
            // stream open for the step data that follows.
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.Default, true))
            {
                // The header layout is a version Int32, a hash length Int32, and then the hash
                // bytes, and DeserializeState reads it in this same order.
                writer.Write(StorageVersion);
                writer.Write(bytesHash.Length);
                writer.Write(bytesHash, 0, bytesHash.Length);
            }

            Serializer traveller = new Serializer(stream);
            root.Travel(traveller);
        }

        public static void DeserializeState(this RenderedSetNode root, Stream stream)
        {
            byte[] bytesHash = SequenceHashFunction.Hash(root.SourceNode);
            Int32 storageVersion;
            Int32 dataLength;
            byte[] hashRead;
            // With leaveOpen set to true, the reader's disposal leaves the stream open, and the
            // stream is then positioned just after the hash for the step data.
            using (BinaryReader reader = new BinaryReader(stream, Encoding.Default, true))
            { 
                storageVersion = reader.ReadInt32();
                dataLength = reader.ReadInt32();
                // On a short stream, ReadBytes returns fewer bytes, so the length check in
                // AreHashesEqual fails and the mismatch exception is thrown.
                hashRead = reader.ReadBytes(dataLength);

                if (!SequenceHashFunction.AreHashesEqual(bytesHash, hashRead))
                {
                    throw new SequenceMismatchException();    
                }
            }


            Deserializer traveller = new Deserializer(stream);
            root.Travel(traveller);
        }

        

        private class Serializer : RenderedSequenceTraveller
        {
            private Stream _stream;
            public Serializer(Stream stream)
            {
                _stream = stream;
            }

            /// <summary>
            /// Step nodes are leaves, and each one writes its own state straight to the shared
            /// stream.
            /// </summary>
            void RenderedSequenceTraveller.EnterStepNode(RenderedStepNode node)
            {
                node.Write(_stream);
            }

            /// <summary>
            /// Set and context nodes carry no state here, so they only pass the traversal down to
            /// their children.
            /// </summary>
            void RenderedSequenceTraveller.EnterSetNode(RenderedSetNode node)
            {
                node.Travel(this);
            }

            void RenderedSequenceTraveller.EnterContextNode(RenderedContextNode node)
            {
                node.Travel(this);   
            }
        }

        private class Deserializer : RenderedSequenceTraveller
        {
            private Stream _stream;
            public Deserializer(Stream stream)
            {
                _stream = stream;
            }

            void RenderedSequenceTraveller.EnterStepNode(RenderedStepNode node)
            {
                // Each step reads from wherever the previous step stopped, so the read order must
                // match the write order.
                node.Read(_stream);
            }

            void RenderedSequenceTraveller.EnterSetNode(RenderedSetNode node)
            {
                node.Travel(this);
            }

            void RenderedSequenceTraveller.EnterContextNode(RenderedContextNode node)
            {
                node.Travel(this);
            }
        }
    }

}
