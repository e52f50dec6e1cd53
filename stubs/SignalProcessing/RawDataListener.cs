// Stand-in for the maker's signal-processing library PriviNor.ddPCR.ZENLERA.SignalProcessing
// (not available): receives one well per connection in the instrument's upload format and writes
// its amplitudes as a QLB file; no droplet analysis is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PriviNor.ddPCR.ZENLERA.SignalProcessing
{
    internal class RawDataListener
    {
        private const int c_HeaderLength = 32;
        private const int c_LastWellFlagIndex = 12;
        private const int c_BlobHeaderLength = 3;
        private const int c_ChunkHeaderLength = 8;
        private const ushort c_AmplitudeChunkId = 65010;

        private readonly TcpListener m_Listener;
        private readonly double m_EdgeTimeMs;
        private volatile bool m_Stopped;

        public RawDataListener(int port, double edgeTimeMs)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_EdgeTimeMs = edgeTimeMs;
        }

        public void Start()
        {
            try
            {
                m_Listener.Start();
            }
            catch (SocketException ex)
            {
                Signal.Log(string.Format("Cannot listen for raw data on {0}: {1}", m_Listener.LocalEndpoint, ex.Message), null, null);
                m_Stopped = true;
                return;
            }
            Signal.Log(string.Format("Listening for raw data on {0} (edge time {1} ms)", m_Listener.LocalEndpoint, m_EdgeTimeMs), null, null);
            Thread acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "RawDataListener" };
            acceptThread.Start();
        }

        public void Stop()
        {
            m_Stopped = true;
            m_Listener.Stop();
        }

        private void AcceptLoop()
        {
            while (!m_Stopped)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Task.Run(() => ReceiveWell(client));
            }
        }

        private static void ReceiveWell(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                string wellName = null;
                string ripFolder = null;
                try
                {
                    byte[] header = ReadExactly(stream, c_HeaderLength);
                    bool isLastWell = header[c_LastWellFlagIndex] != 0;

                    ReadBlob(stream);                                   // multi-plate blob
                    string peakPath = Encoding.ASCII.GetString(ReadBlob(stream));  // plate blob: <RIP>/PeakData/<well>.ddpeakjson
                    ReadBlob(stream);                                   // well blob: the peak file's content
                    wellName = Path.GetFileNameWithoutExtension(peakPath);
                    ripFolder = Path.GetDirectoryName(Path.GetDirectoryName(peakPath));
                    Signal.Log("Receiving raw data of well " + wellName, wellName, ripFolder);

                    List<byte> amplitudes = new List<byte>();
                    bool lastChunk = false;
                    while (!lastChunk)
                    {
                        byte[] chunkHeader = ReadExactly(stream, c_ChunkHeaderLength);
                        lastChunk = chunkHeader[0] != 0;
                        amplitudes.AddRange(ReadExactly(stream, chunkHeader[2] | (chunkHeader[3] << 8)));
                    }

                    string qlbPath = Path.Combine(ripFolder, wellName + ".qlb");
                    WriteQlb(qlbPath, amplitudes.ToArray());
                    Signal.Log(string.Format("Well {0}: {1} samples written to {2}", wellName, amplitudes.Count / 2, qlbPath), wellName, ripFolder);
                    Signal.DataReceived(qlbPath);
                    if (isLastWell)
                    {
                        Signal.PlateDone(ripFolder);
                    }
                }
                catch (Exception ex)
                {
                    Signal.Log(string.Format("Raw data of well {0} not received: {1}", wellName ?? "?", ex.Message), wellName, ripFolder);
                }
            }
        }

        private static byte[] ReadBlob(Stream stream)
        {
            byte[] blobHeader = ReadExactly(stream, c_BlobHeaderLength);
            return ReadExactly(stream, blobHeader[1] | (blobHeader[2] << 8));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                {
                    throw new EndOfStreamException(string.Format("connection closed after {0} of {1} bytes", offset, count));
                }
                offset += read;
            }
            return buffer;
        }

        /// <summary>
        /// QLB layout: 4-byte prefix, u32 offset of the table of contents, the data, then the table:
        /// u16 entry count and 12-byte entries {u16 id, u16 element size, u32 count, u32 offset}.
        /// </summary>
        private static void WriteQlb(string path, byte[] amplitudes)
        {
            const int dataOffset = 8;
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(new byte[4]);
                writer.Write((uint)(dataOffset + amplitudes.Length));
                writer.Write(amplitudes);
                writer.Write((ushort)1);
                writer.Write(c_AmplitudeChunkId);
                writer.Write((ushort)sizeof(ushort));
                writer.Write((uint)(amplitudes.Length / 2));
                writer.Write((uint)dataOffset);
            }
        }
    }
}
