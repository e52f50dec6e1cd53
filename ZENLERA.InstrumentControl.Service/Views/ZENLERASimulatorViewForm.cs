using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Instrument;
using ZENLERA.InstrumentControl.Simulator;

namespace ZENLERA.InstrumentControl.Service.Views
{
    /// <summary>
    /// The simulator's window: injects and clears instrument errors and well read errors through
    /// the simulator's IInstrumentErrorTrigger. Its controls are enabled while the simulated
    /// instrument is connected; Enable and Disable may be called from any thread. The codes offered
    /// are those of the simulator's error-code table, read on Enable: the simulator has no info for
    /// any other code.
    /// </summary>
    public class ZENLERASimulatorViewForm : Form
    {
        private readonly IInstrumentErrorTrigger m_ErrorTrigger;
        private readonly ComboBox m_ErrorTypeBox;
        private readonly ComboBox m_ErrorCodeBox;
        private readonly FlowLayoutPanel m_Panel;

        public ZENLERASimulatorViewForm(InstrumentSimulator simulator)
        {
            m_ErrorTrigger = simulator;
            Name = "ZENLERASimulatorViewForm";
            ClientSize = new Size(520, 120);

            m_ErrorTypeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            foreach (object errorType in Enum.GetValues(typeof(Instrument.InstrumentErrorType)))
            {
                m_ErrorTypeBox.Items.Add(errorType);
            }
            m_ErrorCodeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 320 };
            m_ErrorTypeBox.SelectedIndex = 0;

            Button triggerButton = new Button { Text = "Trigger error", AutoSize = true };
            triggerButton.Click += (sender, e) => m_ErrorTrigger.TriggerInstrumentError((Instrument.InstrumentErrorType)m_ErrorTypeBox.SelectedItem, (InstrumentErrorCodes)m_ErrorCodeBox.SelectedItem);
            Button clearButton = new Button { Text = "Clear error", AutoSize = true };
            clearButton.Click += (sender, e) => m_ErrorTrigger.ClearInstrumentError((InstrumentErrorCodes)m_ErrorCodeBox.SelectedItem);
            Button wellReadErrorButton = new Button { Text = "Well read error", AutoSize = true };
            wellReadErrorButton.Click += (sender, e) => m_ErrorTrigger.TriggerWellReadError();

            m_Panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Enabled = false };
            m_Panel.Controls.AddRange(new Control[] { m_ErrorTypeBox, m_ErrorCodeBox, triggerButton, clearButton, wellReadErrorButton });
            Controls.Add(m_Panel);
        }

        public void Enable()
        {
            // Read as the simulator reads it: the service creates it with a HardCodedSimConfiguration.
            InstrumentErrorCodes[] errorCodes = new DNA2InstrumentErrorHandlerAdapter(new HardCodedSimConfiguration()).AllErrorCodesInfo.Keys.ToArray();
            RunOnUiThread(() =>
            {
                m_ErrorCodeBox.Items.Clear();
                foreach (InstrumentErrorCodes errorCode in errorCodes)
                {
                    m_ErrorCodeBox.Items.Add(errorCode);
                }
                if (errorCodes.Length > 0)
                {
                    m_ErrorCodeBox.SelectedIndex = 0;
                }
                m_Panel.Enabled = true;
            });
        }

        public void Disable()
        {
            RunOnUiThread(() => m_Panel.Enabled = false);
        }

        private void RunOnUiThread(Action action)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
