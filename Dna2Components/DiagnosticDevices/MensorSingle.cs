/*
 * Holds a Mensor created on the USB serial port at 57600 baud; the private constructor stops
 * outside code from making instances directly.
 */
using DotNet.Utils;
using Dna2DLib;

namespace Dna2Components.DiagnosticDevices
{
    public class MensorSingle : SingletonBase<MensorSingle>
    {

        #region Mensor support
        private Mensor m_Mensor;

        public Mensor Mensor { get { return m_Mensor; } set { m_Mensor = value; } }
        #endregion
        private MensorSingle()
        {
            this.Mensor = new Mensor(Rs232Ports.UsbSerial, 57600);
        }
    }
}
