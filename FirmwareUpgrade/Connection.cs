/*
 * Holds the settings for reaching an instrument: a connection kind plus an address and a port,
 * both kept as strings.
 */
namespace FirmwareUpgrade
{
    public class Connection
    {
        private InstrumentConnections _ConnectionType;

        private string _ip;

        private string _port;

        public InstrumentConnections ConnectionType
        {
            get { return this._ConnectionType; }
            set { this._ConnectionType = value; }
        }

        public string IP
        {
            get { return this._ip; }
            set { this._ip = value; }
        }

        public string Port
        {
            get { return this._port; }
            set { this._port = value; }
        }

        /// <summary>
        /// A new instance starts with the None kind and empty address and port strings, so no
        /// property reads as null until a caller sets one.
        /// </summary>
        public Connection()
        {
            this.ConnectionType = InstrumentConnections.None;
            this.IP = string.Empty;
            this.Port = string.Empty;
        }
    }
}
