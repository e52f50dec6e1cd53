/*
 * Groups a power meter instance with a Simulate flag and has no behaviour of its own.
 */
using Dna2DLib;
using NLog;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace Dna2Components
{
    public class JunoPowerMeterHolder
    {
        public OphirPowerMeter JunoPowerMeter;
        public bool Simulate;
    }

}
