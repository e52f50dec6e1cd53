/*
 * Holds two independent helpers. Crc15 shifts an id, a byte count and that many data bytes, most
 * significant bit first, through a feedback register. DataProvider<T> fans out each posted value
 * to every pipe created and not yet deleted, using a BroadcastBlock linked to one BufferBlock per
 * pipe.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks.Dataflow;
using NLog;
using DotNet.Utils;
using Dna2DLib;

namespace Dna2DLib
{
    #region Sanitary Pump
    public class Crc15
    {
        /// <summary>
        /// Calculate CRC for the given buffer. This is a bit-by-bit implementation and is pretty slow. Useful if data is not byte aligned.
        /// </summary>
        public static UInt16 CalcCRC(UInt16 id, UInt16 ct, byte[] data)
        {
            UInt16 crc = 0;
            // The id is masked to 11 bits but fed in as 12, so a zero bit is shifted in first. For
            // example, 0x123 enters as 0001 0010 0011.
            crc = CRC_AddBits(crc, (ushort)(id & 0x7FF), 12);
            crc = CRC_AddBits(crc, (ushort)(ct & 0xFF), 8);
            // The loop uses the full ct value, so data must hold at least ct bytes. The header,
            // however, carries only its low 8 bits.
            for (UInt16 i = 0; i < ct; ++i)
            {
                var b = data[i];
                crc = CRC_AddBits(crc, b, 8);
            }
            return crc;
        }

        /// <summary>
        /// For each bit, XORs the input bit with bit 14 of crc, shifts crc left, and applies 0x4599
        /// when the result is 1.
        /// </summary>
        private static UInt16 CRC_AddBits(UInt16 crc, UInt16 value, UInt16 bct)
        {
            // The mask starts at the top requested bit. For bct = 8 it runs 0x80, 0x40, …, 0x01.
            for (UInt16 i = (ushort)((1) << (bct - 1)); i > 0; i >>= 1)
            {
                UInt16 lInBit = (ushort)(((value & i) > 0) ? 1 : 0);
                if ((crc & 0x4000) > 0)
                    lInBit ^= 1;
                crc <<= 1;
                if (lInBit > 0)
                    crc ^= 0x4599;
            }
            return crc;
        }

    }
    #endregion
}

namespace Dna2DLib
{
    #region Data Provider

    public class DataProvider<T>
    {
        /// <summary>
        /// The identity clone passes the same instance to every linked pipe.
        /// </summary>
        private readonly BroadcastBlock<T> _producer = new BroadcastBlock<T>(i => i);

        private List<BufferBlock<T>> _pipes = new List<BufferBlock<T>>();
        private List<IDisposable> _pipesUnlinks = new List<IDisposable>();

        public BufferBlock<T> CreatePipe()
        {
            var newPipe = new BufferBlock<T>();
            _pipes.Add(newPipe);
            // The link handle is stored at the same index as the pipe, so DeletePipe can find it
            // by position.
            _pipesUnlinks.Add(_producer.LinkTo(newPipe));

            // if this block was used previously, clear it so it is ready to recieve new data
            while (newPipe.Count > 0)
                newPipe.Receive();

            return newPipe;
        }

        /// <summary>
        /// An unknown pipe is ignored. Disposing the link stops new values, but items already
        /// buffered stay in the pipe.
        /// </summary>
        public void DeletePipe(BufferBlock<T> pipe)
        {
            var index = _pipes.IndexOf(pipe);
            if (index < 0)
                return;

            _pipesUnlinks[index].Dispose();
            _pipesUnlinks.RemoveAt(index);

            _pipes.Remove(pipe);
        }

        public void Post(T data)
        {
            _producer.Post(data);
        }
    }
    #endregion
}
