/*
 * Wraps a TCP client connection for sending text or bytes and reading replies. The constructor
 * connects at once, and every later write and read uses the one NetworkStream it obtains. Most
 * exceptions these calls raise are caught and written to the console rather than rethrown; socket
 * and I/O failures also clear the connection flag, and the reads then return null, so callers
 * learn of failure through IsConnected or a null result.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace ZENLERA.InstrumentControl.Simulator
{
    internal class TcpCommunication:ICommunication, IDisposable
    {
        private TcpClient m_Client;
        private NetworkStream m_NetworkStream;
        private bool m_Connected = false;
        private bool m_Disposed = false;

        /// <summary>
        /// Connecting happens here, synchronously. If it fails with a socket error, or server is
        /// null, the object is still built with the connection flag left false.
        /// </summary>
        public TcpCommunication(String server, int port)
        {
            try
            {
                m_Client = new TcpClient(server, port);
                m_NetworkStream = m_Client.GetStream();
                m_Connected = true;
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine("ArgumentNullException: {0}", e);
            }
            catch (SocketException e)
            {
                m_Connected = false;
                Console.WriteLine("SocketException: {0}", e);
            }
        }

        /// <summary>
        /// The string is encoded as ASCII, so each character becomes exactly one byte and any
        /// character outside that range is sent as '?'.
        /// </summary>
        public void WriteMessage(string message)
        {
            try
            {
                byte[] data = System.Text.Encoding.ASCII.GetBytes(message);
                m_NetworkStream.Write(data, 0, data.Length);
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine("ArgumentNullException: {0}", e);
            }
            catch (SocketException e)
            {
                m_Connected = false;
                Console.WriteLine("SocketException: {0}", e);
            }
            catch (System.IO.IOException e)
            {
                m_Connected = false;
                Console.WriteLine("IOException: {0}", e);
            }
        }

        /// <summary>
        /// Sends the bytes unchanged. An IOException from the stream is not caught here, unlike in
        /// the string overload, so it reaches the caller.
        /// </summary>
        public void WriteMessage(byte[] message)
        {
            try
            {
                m_NetworkStream.Write(message, 0, message.Length);
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine("ArgumentNullException: {0}", e);
            }
            catch (SocketException e)
            {
                m_Connected = false;
                Console.WriteLine("SocketException: {0}", e);
            }
        }

        /// <summary>
        /// A single Read returns whatever has arrived, up to size bytes, so a reply may come back
        /// split over calls. With size 1024 and 5 bytes waiting, the result is a 5-character
        /// string; if the peer has closed, Read returns 0 and the result is empty.
        /// </summary>
        public String ReadResponseString(int size)
        {
            try
            {
                byte[] data = new byte[size];
                Int32 bytes = m_NetworkStream.Read(data, 0, data.Length);
                return System.Text.Encoding.ASCII.GetString(data, 0, bytes);             
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine("ArgumentNullException: {0}", e);
            }
            catch (SocketException e)
            {
                m_Connected = false;
                Console.WriteLine("SocketException: {0}", e);
            }
            catch (System.IO.IOException e)
            {
                m_Connected = false;
                Console.WriteLine("IOException: {0}", e);
            }
            return null;
        }

        public byte[] ReadResponseBytes(int size)
        {
            try
            {
                byte[] data = new byte[size];
                Int32 bytes = m_NetworkStream.Read(data, 0, data.Length);
                // Trims the buffer to the bytes actually read: a 1024-byte request that receives
                // 12 bytes yields a 12-byte array, and a closed peer yields an empty one.
                Array.Resize(ref data, bytes);
                return data;
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine("ArgumentNullException: {0}", e);
            }
            catch (SocketException e)
            {
                m_Connected = false;
                Console.WriteLine("SocketException: {0}", e);
            }
            catch (System.IO.IOException e)
            {
                m_Connected = false;
                Console.WriteLine("IOException: {0}", e);
            }
            return null;
        }

        /// <summary>
        /// Only reports the last known state; it turns false after a caught socket or I/O exception, not
        /// when the peer closes.
        /// </summary>
        public bool IsConnected()
        {
            return m_Connected;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls harmless.
            if (m_Disposed)
                return;

            if (disposing)
            {
                if(m_Client != null)
                m_Client.Dispose();

                if(m_NetworkStream != null)
                m_NetworkStream.Dispose();
            }
            m_Disposed = true;
        }
    }
}
