/*
 * Holds an instrument's identity and setup as plain settable properties: firmware version, serial
 * numbers for the unit and three modules, hotel slot count, byte presence flags, a modified flag
 * and a node list. Disposing it only sets a flag.
 */
using System;
using System.Collections.Generic;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public class InstrumentInfo : IInstrumentInfo
    {
        /// <summary>
        /// Set by Dispose(bool) so that later calls return early; nothing else reads it.
        /// </summary>
        private bool m_Disposed = false;

        public string InstrumentFwVersion { get; set; }

        public string SerialNumber { get; set; }

        public string DgModuleSerialNumber { get; set; }

        public string TcModuleSerialNumber { get; set; }

        public string DrModuleSerialNumber { get; set; }

        public Int32 NumOfSlotsInHotel { get; set; }

        public byte IsDrPresent { get; set; }

        public byte IsDgPresent { get; set; }

        public byte IsTcPresent { get; set; }

        public byte IsPhPresent { get; set; }

        public byte ConfigModified { get; set; }

        /// <summary>
        /// Starts null, because the empty constructor creates no list.
        /// </summary>
        public List<INodeInfo> Nodes { get; set; }

        public InstrumentInfo()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
                return;

            m_Disposed = true;
        }
    }
}
