/*
 * Receives raw detector samples over TCP and publishes a running per-channel average for callers
 * to poll. Start sets the shared flags and runs RawDataReceiver on a background task. That task
 * accepts one connection at a time, reads a framed block of 16-bit samples interleaved across five
 * channels, stores each channel's mean and marks the data valid. Stop clears the running flag and
 * closes the listening socket so the blocked Accept ends the loop. When CSV output is requested,
 * each chunk header and each five-sample row are also written to a timestamped file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using DotNet.Utils;
using Dna2DLib;
using System.IO;
using System.Threading.Tasks;

namespace Dna2Components.DR
{
    public static class DetectorRawDataReceiver
    {
        #region [Private Members]

        /// <summary>
        /// The address the detector sends its raw data to: the appSettings key "DetectorRawDataAddress",
        /// 10.3.98.1 (this computer on the instrument network) when the setting is absent.
        /// </summary>
        private static IPAddress _ipAddress = IPAddress.Parse(ConfigurationManager.AppSettings["DetectorRawDataAddress"] ?? "10.3.98.1");

        private static readonly int _numChannels = 5;
        /// <summary>
        /// Latest per-channel averages; GetChannelData hands out this array itself, so callers see
        /// later blocks overwrite it in place.
        /// </summary>
        private static uint[] _channelData = new uint[_numChannels];
        /// <summary>
        /// Set after each completed block; cleared by Start, when the receive loop exits and when
        /// the background task faults.
        /// </summary>
        private static bool _validData = false;
        private static bool _running = false;
        private static bool _writeDataToCsv = false;
        private static string _channelFilename = null;
        private static Socket _listenSock = null;
        #endregion

        #region [Public Methods]
        public static void Start(bool writeDataToCsv=false)
        {
            _running = true;
            _validData = false;
            _writeDataToCsv = writeDataToCsv;

            if (_writeDataToCsv)
            {
                _channelFilename = Path.Combine(Utils.MTS_REPORT_BASE_DIR, "ChannelData-" + Formatting.GetTimeStamp() + ".csv");
            }

            // The continuation runs only when the receiver task faults, and it clears _validData
            // so pollers stop trusting stale averages.
            Task.Run(async () => RawDataReceiver()).ContinueWith(t => { var ex = t.Exception; _validData = false; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// _running must be cleared before the socket is closed: the Accept that then throws sees
        /// false and breaks out instead of rethrowing.
        /// </summary>
        public static void Stop()
        {
            _running = false;
            if (_listenSock != null)
                _listenSock.Close();
        }

        public static bool IsDataValid()
        {
            return _validData;
        }

        public static uint[] GetChannelData()
        {
            return _channelData;
        }
        #endregion

        #region [Private Methods]

        /// <summary>
        /// Per connection: a 32-byte preamble, three records (3-byte header with a length at offset
        /// 1, then that many bytes), then chunks until one carries a nonzero completion flag; all
        /// header fields are read in machine byte order.
        /// </summary>
        private static void RawDataReceiver()
        {
            // Write data to csv file if enabled
            StreamWriter sw = null;
            // Counts complete five-sample rows across every connection; CSV rows stop being
            // written once it reaches 1048576.
            int chunkCount2 = 0;
            IPEndPoint iapp = new IPEndPoint(_ipAddress, 2000);

            Socket sock = new Socket(_ipAddress.AddressFamily, SocketType.Stream, ProtocolType.IP);
            _listenSock = sock;
            sock.Bind(iapp);
            sock.Listen(1);

            if (_writeDataToCsv)
            {
                sw = new StreamWriter(_channelFilename);
                
            }

            while (_running)
            {
                Socket accSock;
                try
                {
                    accSock = sock.Accept();
                }
                catch (Exception)
                {
                    if (_running)
                        throw;
                    break;
                }

                byte[] rcvBuffer = new byte[32];

                ReadSocketData(accSock, rcvBuffer, 32);

                // These three records are read only to move past them; their contents are
                // discarded.
                for (int i = 0; i < 3; i++)
                {
                    rcvBuffer = new byte[3];
                    ReadSocketData(accSock, rcvBuffer, 3);
                    UInt16 chunkLen = BitConverter.ToUInt16(rcvBuffer, 1);
                    if (chunkLen > 0)
                    {
                        rcvBuffer = new byte[chunkLen];
                        ReadSocketData(accSock, rcvBuffer, chunkLen);
                    }
                }

                long[] adcSum = new long[_numChannels];
                long[] adcCount = new long[_numChannels];
                bool endBlock = false;
                int ch_cnt=0;
                string line="";
                int chunkCount = 0;
                while (!endBlock)
                {
                    chunkCount++;
                    rcvBuffer = new byte[8];
                    ReadSocketData(accSock, rcvBuffer, 8);

                    // Bytes 0-1 hold the completion flag and bytes 2-3 the payload length; bytes
                    // 4-7 are only logged.
                    UInt16 blockCompleteFlag = BitConverter.ToUInt16(rcvBuffer, 0);
                    UInt16 chunkLen = BitConverter.ToUInt16(rcvBuffer, 2);

                    if (_writeDataToCsv)
                    {
                        sw.WriteLine("chunk Header = " + rcvBuffer[0] + " " + rcvBuffer[1] + " " + rcvBuffer[2] + " " + rcvBuffer[3] + " " + rcvBuffer[4] + " " + rcvBuffer[5] + " " + rcvBuffer[6] + " " + rcvBuffer[7] + " chunkLen = " + chunkLen + " blockCompleteFlag = " + blockCompleteFlag);
                    }

                    rcvBuffer = new byte[chunkLen];
                    ReadSocketData(accSock, rcvBuffer, chunkLen);

                    // Steps two bytes per sample, so an odd trailing byte in a chunk is never
                    // decoded.
                    for (int i = 0; i + 1 < chunkLen; )
                    {
                        UInt16 val = BitConverter.ToUInt16(rcvBuffer, i);

                        // Toggles the top bit, mapping signed values to unsigned: raw 0x0000
                        // becomes 32768, 0xFFFF (-1) becomes 32767, and 0x8000 becomes 0.
                        if (val < 32768)
                            val = (UInt16)(val + 32768);
                        else
                            val = (UInt16)(val - 32768);

                        adcSum[ch_cnt] += val;
                        adcCount[ch_cnt]++;
                        i += 2;
                        // ch_cnt is not reset per chunk, so a row of five samples may span a chunk
                        // boundary.
                        if (ch_cnt < 4)
                        {
                            if (_writeDataToCsv && chunkCount2 < 1048576)
                            {
                                line = line + val + ",";
                            }
                            ch_cnt += 1;
                        }
                        else
                        {
                            if (_writeDataToCsv && chunkCount2 < 1048576)
                            {
                                line = line + val;
                                sw.WriteLine(line);
                                line = "";
                            }
                            chunkCount2++;
                            ch_cnt = 0;
                        }
                    }

                    if (blockCompleteFlag != 0)
                        endBlock = true;

                    if (_writeDataToCsv)
                    {
                        sw.WriteLine("------------------------------");
                    }

                }

                if (_writeDataToCsv)
                {
                    sw.WriteLine("chunkCount = "+chunkCount);
                }

                // Integer division truncates, e.g. a sum of 10 over 3 samples stores 3; a channel
                // with no samples keeps its previous value.
                for (int i = 0; i < _numChannels; i++)
                {
                    if (adcCount[i] > 0)
                    {
                        long avg = adcSum[i];
                        _channelData[i] = (UInt32)(avg / adcCount[i]);
                    }
                }
                _validData = true;
                accSock.Close();
                
            }
            // Reached only after Stop, so the file is closed once for the whole session.
            if (_writeDataToCsv)
            {
                sw.Close();
                sw.Dispose();
            }
            sock.Close();
            _validData = false;
        }

        /// <summary>
        /// Receive may return fewer bytes than asked, so it repeats until size bytes arrive; a
        /// zero-byte read means the peer closed and is raised as ConnectionReset.
        /// </summary>
        private static void ReadSocketData(Socket sock, Byte[] buffer, int size)
        {
            int recv = sock.Receive(buffer, size, SocketFlags.None);
            while (recv < size)
            {
                int n = sock.Receive(buffer, recv, size - recv, SocketFlags.None);
                if (n == 0)
                    throw new SocketException((int)SocketError.ConnectionReset);
                recv += n;
            }
        }
        #endregion
    }
}
