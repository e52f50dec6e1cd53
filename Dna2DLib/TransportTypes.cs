/*
 * Exchanges messages over a serial port, with framing rules for the replies. Transport holds those
 * rules: a fixed reply length, a set of terminating characters and a timeout. Rs232 finds a port
 * with Select or SelectAndTest, opens it with Connect, and then sends and receives on it, so
 * Connect must succeed before any I/O. SendReceive waits for a byte count and SendReceiveWithToken
 * waits for a terminator; both leave the reply in the shared _transferBuffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using NLog;
using NLog.Targets;
using DotNet.Utils;
using IoSerialPort = System.IO.Ports.SerialPort;
using SystemExt = DotNet.Utils.SystemExt;

namespace Dna2DLib
{
    public class Transport
    {
        protected DataProtocol _protocol = DataProtocol.Token;
        /// <summary>
        /// Bytes are compared with each char's numeric code, so a token above 255 can never match.
        /// </summary>
        protected char[] _tokens = {'\n'};
        /// <summary>
        /// Reply byte count SendReceive uses when the caller passes 0.
        /// </summary>
        protected int _messageLength = 9;
        protected int _communicationTimeoutMs = 30000;
        /// <summary>
        /// Replaced by each wait method; SendReceive returns this same array.
        /// </summary>
        protected byte[] _transferBuffer;
        /// <summary>
        /// When true, a token reply keeps its terminator and ends once no more bytes are waiting
        /// after a token; when false, it stops at the first token and drops the terminator.
        /// </summary>
        public bool ReadToTheEnd { get; set; }
        public string DeviceName { get; set; }

        /// <summary>
        /// In all three overloads a timeout of 0 keeps the current timeout.
        /// </summary>
        public void Protocol(int length, int timeoutMs = 0)
        {
            if (timeoutMs != 0) _communicationTimeoutMs = timeoutMs;
            _protocol = DataProtocol.FixedLength;
            _messageLength = length;
        }

        public void Protocol(char token, int timeoutMs = 0)
        {
            if (timeoutMs != 0) _communicationTimeoutMs = timeoutMs;
            _protocol = DataProtocol.Token;
            _tokens = new[] {token};
        }

        public void Protocol(char[] tokens, int timeoutMs = 0)
        {
            if (timeoutMs != 0) _communicationTimeoutMs = timeoutMs;
            _protocol = DataProtocol.Token;
            _tokens = tokens;
        }
    }

    public class Rs232 : Transport, ICommunication, IDisposable
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private Rs232Ports _portName;
        private string _portNameSelected = "";
        private int _baudRate;
        private IoSerialPort _serialPort;
        private bool _isConnected;
        private bool _dteEnable;
        /// <summary>
        /// Connect passes this value only when it builds a new port object, which happens on first
        /// use or when the port name changes.
        /// </summary>
        public int Baudrate { get { return _baudRate;} set { _baudRate = value; } }
      
        /// <summary>
        /// Chains to the other constructor with 30000 ms, then applies the given timeout.
        /// </summary>
        public Rs232(Rs232Ports portNameName, int baudRate, bool dteEnable = false, int timeout = 30000) : this(baudRate,dteEnable, 30000)
        {
            _portName = portNameName;
            _communicationTimeoutMs = timeout;
        }
        public Rs232( int baudRate, bool dteEnable = false, int timeout = 30000) 
        {
            _baudRate = baudRate;
            _dteEnable = dteEnable;
            _communicationTimeoutMs = timeout;
        }

        public string ControllerId { get; set; }

        /// <summary>
        /// Chooses among the ports reported for the controller id. COMAuto requires exactly one
        /// candidate; otherwise it takes the port whose description contains the configured name in
        /// parentheses, or the last one if several match. A name chosen earlier is kept when
        /// nothing matches, and the result tells whether any name is set.
        /// </summary>
        public bool Select(string id = "")
        {
            ControllerId = id;
            //Enumerate serial devices 
            var portsWithDevice = SystemExt.ComPortInfo.GetPortNamesForDeviceMethod(ControllerId);

            if (portsWithDevice.Length == 0)
            {
                Logger.Trace("No connected device found for controller ID: " + ControllerId);
                return false;
            }

            //If there are more than one port with the same device and no name is selected the communication faild
            if (_portName == Rs232Ports.COMAuto)
            {
                if (portsWithDevice.Length == 1)
                    _portNameSelected = portsWithDevice[0].Name;
                else
                    throw new Exception("Found more than one serial ports with matching names");
            }
            else
                foreach (
                    var comPortInfo in
                        portsWithDevice.Where(port => port.Description.Contains("(" + _portName + ")")))
                {
                    _portNameSelected = comPortInfo.Name;
                }
            var resultPortName = _portNameSelected == "" ? "N/A" : _portNameSelected;
            var deviceFoundMessage = String.Format("{0} found on port: {1}",DeviceName,resultPortName);
            Logger.Info(deviceFoundMessage);

            return _portNameSelected != "";
        }

        /// <summary>
        /// Connects, sends the request and compares the whole reply, or only its first responseLen
        /// characters. A short reply, a timeout or an open failure is logged and gives false; on
        /// success the port stays open.
        /// </summary>
        private bool FindDeviceOnPort(string port, string request, string response, int responseLen)
        {
            var findingDeviceInfo = String.Format("Looking for device on port {0} by sending {1} and expecting {2}", port, request, response);
            Logger.Info(findingDeviceInfo);

            try
            {
                _portNameSelected = port;
                if (Connect())
                {
                    var receivedResponse = SendReceive(request);
                    var receivedResponseInfo = String.Format("...Received response {0} from port {1} - expected is {2}", receivedResponse, port, response);
                    Logger.Info(receivedResponseInfo);
                    if (responseLen==0)
                    {
                        return (receivedResponse == response);
                    }
                    return (receivedResponse.Substring(0, responseLen) == response.Substring(0, responseLen));
                }
            }
            catch (Exception e)
            {
                Logger.Warn("Finding device on port exception - ignoring", e);
            }
            return false;
        }

        public bool SelectAndTest(string id, string request, string response, int responseLen = 0)
        {
            // Find port with matching device
            var portsWithDevice = SystemExt.ComPortInfo.GetPortNamesForDeviceMethod(id);

            // A single candidate is taken without connecting or sending the probe.
            if (portsWithDevice.Length == 1)
            {
                _portNameSelected = portsWithDevice[0].Name;
                return true;
            }
            // Any stops at the first port that answers correctly, leaving it selected and
            // connected.
            if (portsWithDevice.Any(
                comPortInfo => FindDeviceOnPort(comPortInfo.Name, request, response, responseLen)))
            {
                return true;
            }
            // Closes whichever port the last failed probe opened.
            Disconnect();
            return false;
        }

        public bool IsConnected()
        {
            return _isConnected;
        }

        /// <summary>
        /// Always closes first, then reuses the port object unless the selected name changed.
        /// Access, I/O and argument errors become a plain Exception; other exceptions pass through
        /// unchanged.
        /// </summary>
        public bool Connect()
        {
            bool errorOccured = false;

            try
            {
                //port is open, it can be closed
                Disconnect();

                if (_serialPort == null || _serialPort.PortName != _portNameSelected)
                {
                    _serialPort = new IoSerialPort(_portNameSelected, _baudRate, Parity.None, 8, StopBits.One);
                }
                if (!_serialPort.IsOpen) _serialPort.Open();

                // DTR and RTS are raised only on request; nothing here lowers them on a reused
                // port object.
                if (_dteEnable)
                {
                    _serialPort.DtrEnable = true;
                    _serialPort.RtsEnable = true;
                }

                Logger.Info("Serial port opened");
                _isConnected = true;
            }
            catch (UnauthorizedAccessException e)
            {
                Logger.Error(e);
                errorOccured = true;
            }
            catch (IOException e)
            {
                Logger.Error(e);
                errorOccured = true;
            }
            catch (ArgumentException e)
            {
                Logger.Error(e);
                errorOccured = true;
            }
            if (errorOccured)
            {
                string textErrorMsg =
                    "Could not open the COM port.  " +
                    "Most likely it is already in use, has been removed, or is unavailable.";

                Logger.Error(textErrorMsg);

                throw new Exception(textErrorMsg);
            }
            return _isConnected;
        }

        /// <summary>
        /// Closing errors are logged and swallowed, and the connected flag is cleared in every
        /// case.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if ((_serialPort != null) && (_serialPort.IsOpen))
                {
                    _serialPort.Close();
                    Logger.Info("Serial interface closed succesfully");
                }
                else
                {
                    Logger.Info("Serial interface closed already");
                }
            }
            catch (Exception e)
            {
                var errorTxt = "Problem closing serial port: " + _portName;
                Logger.Error(errorTxt, e);
            }
            _isConnected = false;
            Logger.Info(DeviceName + " disconnected");
        }

        /// <summary>
        /// Polls every 10 ms until enough bytes are waiting or the poll count passes timeout/10;
        /// 30000 ms gives 3000 polls, so the real wait runs a little longer. It then reads
        /// everything waiting, which may exceed the expected count, and succeeds only if at least
        /// that many bytes arrived.
        /// </summary>
        private bool WaitForDataWithTimeoutFixed(int expexted_lenght)
        {
            var counter = 0;
            var timeoutOccured = false;
            var rxBytesCnt = 0;

            while (rxBytesCnt < expexted_lenght && !timeoutOccured)
            {
                Thread.Sleep(10);
                rxBytesCnt = _serialPort.BytesToRead;
                counter++;
                if (counter > _communicationTimeoutMs/10) timeoutOccured = true;
            }
            rxBytesCnt = _serialPort.BytesToRead;
            _transferBuffer = new byte[rxBytesCnt];
            _serialPort.Read(_transferBuffer, 0, rxBytesCnt);

            return (!(expexted_lenght > rxBytesCnt));
        }

        /// <summary>
        /// Reads one byte per pass and compares it with every token; the timeout is real elapsed
        /// time measured by a Stopwatch.
        /// </summary>
        private bool WaitForDataWithTimeoutToken()
        {
            var timeout = false;
            var rxFinished = false;
            var dataReady = false;

            var _responseData = new List<byte>();
            var timeoutTimer = new System.Diagnostics.Stopwatch();
            timeoutTimer.Start();

            while (!dataReady && !timeout)
            {
                Thread.Sleep(1);
                if (timeoutTimer.ElapsedMilliseconds > _communicationTimeoutMs) timeout = true;
                var rxBytesCnt = _serialPort.BytesToRead;
                if (rxBytesCnt > 0)
                {
                    _responseData.Add((byte) _serialPort.ReadByte());

                    foreach (var token in _tokens)
                    {
                        if (_responseData.Last() == token)
                        {
                            if (ReadToTheEnd) rxFinished = true;
                            else dataReady = true;
                        }
                    }
                }
                else
                {
                    // With ReadToTheEnd, a token only arms completion, and the reply ends at the
                    // first pass that finds nothing waiting.
                    if (rxFinished) dataReady = true;
                }
            }

            // Without ReadToTheEnd the last byte is dropped as the terminator, even on timeout,
            // where it is an ordinary data byte.
            var dropNt = (ReadToTheEnd) ? 0 : 1;
            _transferBuffer = _responseData.Take(_responseData.Count - dropNt).ToArray();

            return (timeout == false);
        }

    /// <summary>
    /// Sends/Receives a message through RS232 port.
    /// </summary>
    /// <param name="requestText">The message to be sent.</param>
    /// <returns>string The message to be received.</returns>
    public string SendReceive(string requestText, int expected_rx_length = 0)
        {
            // The request is encoded as ASCII, so other characters are sent as '?'; the reply is
            // decoded as UTF-8.
            var request = Encoding.ASCII.GetBytes(requestText);
            var responseBytes = SendReceive(request, expected_rx_length);
            var responseString = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
            return responseString;
        }

       public byte[] SendReceive(byte[] request, int expected_rx_length = 0)
       {
            var tryIter = 0;

            // 0 selects _messageLength, which is nine bytes unless Protocol(int) changed it.
            if(expected_rx_length==0) expected_rx_length = _messageLength;

            // Up to two attempts, each discarding stale input and resending. Success on the first
            // attempt leaves tryIter at 1 and on the second at 2; two failures push it to 3 at the
            // final loop test, which throws.
            while (tryIter++ < 2)
           {
                _serialPort.DiscardInBuffer();
                _serialPort.Write(request, 0, request.Length);
                if (WaitForDataWithTimeoutFixed(expected_rx_length))
                {
                    break;
                }
            }

            if(tryIter > 2)  throw new TimeoutException("RS232 timeout while waiting for response");

            return _transferBuffer;
        }

        /// <summary>
        /// The interface form always uses the default reply length.
        /// </summary>
        byte[] ICommunication.SendReceive(byte[] request)
        {
            return SendReceive(request, 0);
        }

        /// <summary>
        /// A single attempt, unlike SendReceive, waiting for a token rather than a byte count.
        /// </summary>
        public byte[] SendReceiveWithToken(byte[] request)
        {
            _serialPort.DiscardInBuffer();
            _serialPort.Write(request, 0, request.Length);
            if (!WaitForDataWithTimeoutToken()) throw new TimeoutException("RS232 timeout while waiting for response");
            return _transferBuffer;
        }

        /// <summary>
        /// The Send methods write without reading or discarding input, so any reply stays buffered
        /// until a later send-and-receive call discards it.
        /// </summary>
        public void Send(string requestText)
        {
            var request = Encoding.ASCII.GetBytes(requestText);

            _serialPort.Write(request, 0, request.Length);
        }

        public void Send(byte request)
        {
            _serialPort.Write(new[] {request}, 0, 1);
        }

        public void Send(byte[] request)
        {
            _serialPort.Write(request, 0, request.Length);
        }

        public void Dispose()
        {
            Disconnect();
            Logger.Info("RS232 disposed");
        }
    }
}
