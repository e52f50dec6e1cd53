/*
 * Controls a pressure controller over a serial port using text commands that end in a newline.
 * Initialize selects the port by its adapter description, opens it and puts the device into
 * control mode. SetPointWaitForStable then sends a target and polls until the device reports
 * stable pressure. Disconnect can cancel a running wait through the _running flag. It then waits
 * for the wait loop to confirm through _disposed, drives the pressure to 0 and puts the device in
 * standby.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace Dna2DLib
{
    public class Mensor : IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private const bool IsSimulated = false;
        private const string DeviceName = "Mensor CPC-3000";
        private readonly Rs232 _serial;
        /// <summary>
        /// Both flags are volatile because the wait loop and Disconnect may run on different
        /// threads.
        /// </summary>
        private volatile bool _running;
        private volatile bool _disposed;
        public bool IsConnected { get; set; }

        public Mensor(Rs232Ports portName = Rs232Ports.COMAuto, int baudRate = 38400)
        {
            IsConnected = false;
            bool isAuto = portName == Rs232Ports.COMAuto;
            _serial = isAuto ? new Rs232(baudRate, false, 30000) : new Rs232(portName, baudRate, false, 30000);
            _serial.Protocol('\n', 0);
            _serial.DeviceName = DeviceName;
        }

        public double ReadPressure()
        {
            var rx = _serial.SendReceive("?\n");
            var msg = rx.Trim();
            // A reply starting with 'E' is a device error and yields 0. An empty reply also yields
            // 0.
            if (rx != "" && rx[0] != 'E')
            {
                double value;
                // A reply that does not parse also gives 0, because TryParse sets value to 0 when
                // it fails.
                var success = double.TryParse(rx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);
                return value;
            }
            return 0;
        }

        private bool Select()
        {
            return _serial.Select("Silicon Labs CP210x");
        }

        private bool Connect()
        {
            if (!_serial.Connect())
                return false;
            IsConnected = true;
            return true;
        }

        public void Disconnect()
        {
            if (_running)
            {
                _running = false;
                // Sleeps in 100 ms steps until the cancelled wait loop sets _disposed. If no wait
                // is running, _running is already false and this step is skipped.
                while (!_disposed)
                {
                    Thread.Sleep(100);
                }
            }
            // set pressure value to 0 and wait until pressure is stable
            Task.Run(() => SetPointWaitForStable(0, 10000)).Wait();
            Standby();

            if (_serial != null)
                _serial.Dispose();
            IsConnected = false;
                    Console.WriteLine("Mensor disconnected");
        }

        private void Measure()
        {
            _serial.Send("Measure\n");
        }

        private async Task<bool> IsMeasure()
        {
            var rx = _serial.SendReceive("Measure?\n");
            var msg = rx.Trim();
            return rx != "" && rx[0] != 'E' && msg == "YES";
        }

        private void Control()
        {
            _serial.Send("Control\n");
        }

        private bool IsControl()
        {
            var rx = _serial.SendReceive("Control?\n");
            var msg = rx.Trim();
            return rx != "" && rx[0] != 'E' && msg == "YES";
        }

        public void SetPoint(double value)
        {
            var sign = Math.Sign(value) < 0 ? "-" : "+";
            // The sign is always written out. For example, 3 gives "Setpt +3", -2.5 gives "Setpt
            // -2.5" and 0 gives "Setpt +0".
            _serial.Send(string.Format(CultureInfo.InvariantCulture, "Setpt {0}{1}\n", sign, Math.Abs(value)));
        }

        private async Task<double> GetSetPoint()
        {
            var rx = _serial.SendReceive("Setpt?\n");
            var msg = rx.Trim();
            if (msg != "" && msg[0] != 'E')
            {
                // Throws a FormatException if the reply is non-empty, does not start with 'E' and
                // is not a number.
                return double.Parse(msg.Trim(), CultureInfo.InvariantCulture);
            }
            return 0;
        }

        private bool IsStable()
        {
            var rx = _serial.SendReceive("Stable?\n");
            var msg = rx.Trim();
            // Like the other queries, this one checks for an empty reply first, so silence
            // counts as "not stable" rather than throwing.
            var stable = rx != "" && rx[0] != 'E' && msg == "YES";
            if (stable)
            {
                Log.Info("Stable pressure.");
            }
            return stable;
        }

        private void Standby()
        {
            _serial.Send("Standby\n");
        }

        public bool Initialize()
        {
            if (!Select())
                return false;
                    if (!Connect())
                        return false;
                    // Control is sent only if the first query says no, and the second query then
                    // decides the result.
                    if (!IsControl())
                    {
                        Control();
                        if (!IsControl())
                            return false;
                    }
            return true;
        }

        public bool SetPointWaitForStable(double value, int timeoutMs)
        {
            Stopwatch timer;

            SetPoint(value);
            timer = new Stopwatch();
            timer.Start();
            _running = true;
            // The loop ends when the pressure is stable, when the timeout passes, or when
            // Disconnect clears _running from another thread.
            while (!IsStable() && _running)
            {
                if (timer.ElapsedMilliseconds > timeoutMs)
                {
                    Console.WriteLine("Stabilization timeout passed - taking current value");
                    break; // pressure is close enough to take current value
                }
                Thread.Sleep(50);
            }
            // Only the cancelled case sets _disposed, which releases the wait in Disconnect. A
            // normal or timed-out finish returns true instead.
            if (!_running)
            {
                _disposed = true;
                return false;
            }
            _running = false;
            return true;
        }

        public void Dispose()
        {
            // Disconnect runs only after Connect has succeeded, because Connect is the only place
            // that sets IsConnected to true.
            if (IsConnected)
                Disconnect();
            Console.WriteLine("Mensor disposed");
        }
    }
}
