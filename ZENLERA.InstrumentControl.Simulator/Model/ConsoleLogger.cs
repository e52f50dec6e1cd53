/*
 * Writes log messages to the console only when the flag given to the constructor was true;
 * otherwise every message is dropped, and nothing changes the flag afterwards.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;

namespace ZENLERA.InstrumentControl.Simulator.Model
{
    public class ConsoleLogger : ILogger
    {
        private bool m_ShowUI;

        public void LogMessage(string message)
        {
            if (m_ShowUI)
            {
                Console.WriteLine(message);
            }
        }

        public ConsoleLogger(bool showUI)
        {
            m_ShowUI = showUI;
        }
    }
}
