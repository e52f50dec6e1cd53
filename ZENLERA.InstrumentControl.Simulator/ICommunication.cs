/*
 * Disposable connection that writes text or byte messages and reads responses of a given size as a
 * string or as bytes.
 */
using System;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface ICommunication : IDisposable
    {
        void WriteMessage(string message);
        void WriteMessage(byte[] message);
        string ReadResponseString(int size);
        byte[] ReadResponseBytes(int size);

        bool IsConnected();
    }
}
