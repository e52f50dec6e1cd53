/*
 * Runs the simulator window on its own STA thread against the shared fixture simulator, drives its
 * buttons through Invoke and checks the recorded callbacks after each step. A click before Enable
 * must raise nothing. After Enable the code list must match the error-code table, and trigger and
 * clear must produce Error and Cleared. A full plate run must still finish afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Tests.Simulator;
using Xunit;
using ZENLERA.InstrumentControl.Service.Views;

namespace Tests.Service
{
    using global::Instrument;

    /// <summary>
    /// The simulator window ZENLERA.InstrumentControl.Service shows in -s mode, on the simulator of the simulator tests (one
    /// simulator per process): its buttons inject errors through the simulator only while the
    /// instrument is connected (Enable), as the service drives it, and offer the codes of the
    /// simulator's error-code table.
    /// </summary>
    [Collection("Simulator")]
    public class SimulatorViewFormTests
    {
        private readonly SimulatorFixture m_Fixture;

        public SimulatorViewFormTests(SimulatorFixture fixture)
        {
            m_Fixture = fixture;
        }

        [Fact]
        public void WindowInjectsAndClearsTableErrorsOnlyWhileEnabledAndPlatesRunAfterwards()
        {
            ZENLERASimulatorViewForm form = null;
            ManualResetEventSlim shown = new ManualResetEventSlim(false);
            // WinForms needs an STA thread with its own message loop. Application.Run blocks there
            // until the form closes, and Shown tells the test that the handle exists, so Invoke
            // can be used.
            Thread uiThread = new Thread(() =>
            {
                form = new ZENLERASimulatorViewForm(m_Fixture.Simulator);
                form.Shown += (sender, e) => shown.Set();
                Application.Run(form);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            Assert.True(shown.Wait(10000));
            try
            {
                // The controls are found by position in the first container: index 1 is the code
                // list, 2 the trigger button and 3 the clear button. A change of layout order
                // breaks these casts.
                Control[] controls = form.Controls[0].Controls.Cast<Control>().ToArray();
                ComboBox codes = (ComboBox)controls[1];
                Button trigger = (Button)controls[2];
                Button clear = (Button)controls[3];
                int start = m_Fixture.Callback.Events.Count;

                form.Invoke((MethodInvoker)trigger.PerformClick);
                // No event is awaited here, so a fixed pause gives any error callback time to
                // arrive before its absence is checked.
                Thread.Sleep(500);
                Assert.DoesNotContain(m_Fixture.Callback.Events.Skip(start), e => e[0].Equals("Error"));

                form.Enable();
                string table = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZENLERASimulator", "DNA2InstrumentErrorCodes.json"));
                // The list must hold the table's ErrorCode strings in the table's order, and the
                // items are read on the UI thread.
                Assert.Equal(JArray.Parse(table).Select(e => (string)e["ErrorCode"]),
                             (string[])form.Invoke((Func<string[]>)(() => codes.Items.Cast<object>().Select(c => c.ToString()).ToArray())));
                form.Invoke((MethodInvoker)(() => codes.SelectedItem = InstrumentErrorCodes.TC_LID_UNKNOWN_ERROR));
                form.Invoke((MethodInvoker)trigger.PerformClick);
                // Warning is the expected recorded type.
                // InjectedErrorTakesItsTypeFromTheErrorCodeTableAndIsCleared shows that the
                // simulator takes the type from the table.
                Assert.True(m_Fixture.Callback.WaitFor(5000, "Error", InstrumentErrorType.Warning, InstrumentErrorCodes.TC_LID_UNKNOWN_ERROR));
                form.Invoke((MethodInvoker)clear.PerformClick);
                Assert.True(m_Fixture.Callback.WaitFor(5000, "Cleared", InstrumentErrorCodes.TC_LID_UNKNOWN_ERROR));

                // Plate transport goes on after the error.
                Slots slot = new SimulatorTests(m_Fixture).LoadNewPlate();
                m_Fixture.Simulator.AddPlate(new PlateInfo { SlotNum = slot, DoDg = true, DoTc = true, DoDr = true });
                Assert.True(m_Fixture.Callback.WaitFor(60000, "Plate", slot, PlateStatus.IN_OUT), "plate did not reach the outbox");
            }
            finally
            {
                // Closing on the UI thread ends Application.Run, so the thread can be joined.
                form.Invoke((MethodInvoker)form.Close);
                uiThread.Join(5000);
            }
        }
    }
}
