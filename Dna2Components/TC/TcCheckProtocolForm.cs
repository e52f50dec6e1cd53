/*
 * Shows the TC check protocol values for the operator to review or edit before a run, and exposes
 * them as integers afterwards. The constructor calls Field once per value. Each call clamps the
 * entry to its limits and adds a label and an entry as one row of the two-column table, so the
 * rows appear in call order. Temperatures share the caller's tempMin..tempMax and durations share
 * durationMin..durationMax. Lid temperature and force have their own limits, and the two counts
 * have fixed ones. The caller reads the properties after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dna2Components.TC
{
    /// <summary>
    /// The TC check protocol as the operator sees it before the run: lid temperature and force, the
    /// initial, cycle, final and ambient holds and the number of cycles and of protocol executions,
    /// each kept within its limits. Read-only shows the values without letting them change. OK
    /// accepts the values shown.
    /// </summary>
    public class TcCheckProtocolForm : Form
    {
        /// <summary>
        /// Each entry is assigned once in the constructor, and the properties below read its
        /// current value.
        /// </summary>
        private readonly NumericUpDown _lidTemp, _lidForce, _initialTemp, _initialDuration, _cycle1Temp, _cycle1Duration,
            _cycle2Temp, _cycle2Duration, _numberOfCycles, _final1Temp, _final1Duration, _final2Temp, _final2Duration,
            _ambientTemp, _ambientDuration, _protocolRepeatCount;
        /// <summary>
        /// With two columns, the table places each label and its entry side by side, giving one row
        /// per Field call. AutoScroll lets the rows scroll if they do not fit the fixed dialog.
        /// </summary>
        private readonly TableLayoutPanel _table = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true };
        private readonly bool _readOnly;

        /// <summary>
        /// NumericUpDown.Value is a decimal and the cast to int truncates it. The entries use the
        /// default of no decimal places.
        /// </summary>
        public int LidTemp => (int)_lidTemp.Value;
        public int LidForce => (int)_lidForce.Value;
        public int InitialTemp => (int)_initialTemp.Value;
        public int InitialDuration => (int)_initialDuration.Value;
        public int Cycle1Temp => (int)_cycle1Temp.Value;
        public int Cycle1Duration => (int)_cycle1Duration.Value;
        public int Cycle2Temp => (int)_cycle2Temp.Value;
        public int Cycle2Duration => (int)_cycle2Duration.Value;
        public int NumberOfCycles => (int)_numberOfCycles.Value;
        public int Final1Temp => (int)_final1Temp.Value;
        public int Final1Duration => (int)_final1Duration.Value;
        public int Final2Temp => (int)_final2Temp.Value;
        public int Final2Duration => (int)_final2Duration.Value;
        public int AmbientTemp => (int)_ambientTemp.Value;
        public int AmbientDuration => (int)_ambientDuration.Value;
        public int ProtocolRepeatCount => (int)_protocolRepeatCount.Value;

        public TcCheckProtocolForm(
            int lidTemp, int lidTempMin, int lidTempMax,
            int lidForce, int lidForceMin, int lidForceMax,
            int tempMin, int tempMax, int durationMin, int durationMax,
            int initialTemp, int initialDuration,
            int cycle1Temp, int cycle1Duration,
            int cycle2Temp, int cycle2Duration,
            int numberOfCycles,
            int final1Temp, int final1Duration,
            int final2Temp, int final2Duration,
            int ambientTemp, int ambientDuration,
            int protocolRepeatCount, bool readOnly)
        {
            // This must be set before the first Field call, because Field reads it for every
            // entry. Setting it later would leave the entries editable.
            _readOnly = readOnly;
            Text = "TC Check Protocol";
            ClientSize = new Size(360, 600);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            _protocolRepeatCount = Field("Number of Protocol Executions", protocolRepeatCount, 1, 99);
            _lidTemp = Field("Lid Temp (C)", lidTemp, lidTempMin, lidTempMax);
            _lidForce = Field("Lid Force (lbs)", lidForce, lidForceMin, lidForceMax);
            _initialTemp = Field("Initial Temp (C)", initialTemp, tempMin, tempMax);
            _initialDuration = Field("Initial Duration (sec)", initialDuration, durationMin, durationMax);
            _cycle1Temp = Field("Cycle Temp #1 (C)", cycle1Temp, tempMin, tempMax);
            _cycle1Duration = Field("Cycle Duration #1 (sec)", cycle1Duration, durationMin, durationMax);
            _cycle2Temp = Field("Cycle Temp #2 (C)", cycle2Temp, tempMin, tempMax);
            _cycle2Duration = Field("Cycle Duration #2 (sec)", cycle2Duration, durationMin, durationMax);
            _numberOfCycles = Field("Number of Cycles", numberOfCycles, 2, 99);
            _final1Temp = Field("Final Temp #1 (C)", final1Temp, tempMin, tempMax);
            _final1Duration = Field("Final Duration #1 (sec)", final1Duration, durationMin, durationMax);
            _final2Temp = Field("Final Temp #2 (C)", final2Temp, tempMin, tempMax);
            _final2Duration = Field("Final Duration #2 (sec)", final2Duration, durationMin, durationMax);
            _ambientTemp = Field("Ambient Temp (C)", ambientTemp, tempMin, tempMax);
            _ambientDuration = Field("Ambient Duration (sec)", ambientDuration, durationMin, durationMax);

            // Both buttons carry a DialogResult, so clicking one ends ShowDialog with that result.
            // OK stays active in read-only mode and returns the values unchanged.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(80, 28) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(80, 28) };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 40 };
            // In a RightToLeft flow the first control added sits rightmost, so Cancel is on the
            // far right with OK to its left.
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // The table is added before the bottom-docked panel. The panel therefore claims its
            // strip first and the Fill-docked table takes the rest.
            Controls.Add(_table);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// A labelled entry limited to min..max; a value outside the limits starts at the nearest one.
        /// </summary>
        private NumericUpDown Field(string label, int value, int min, int max)
        {
            // Maximum is raised to at least min, so inverted limits collapse. For example, min 10
            // and max 5 give a range of 10..10. Read-only mode also disables the entry so its
            // arrows cannot change it.
            var entry = new NumericUpDown { Minimum = min, Maximum = Math.Max(min, max), Width = 100, ReadOnly = _readOnly, Enabled = !_readOnly };
            // The value is clamped before assignment because NumericUpDown throws on an
            // out-of-range Value. For example, 120 with limits 0..100 starts at 100.
            entry.Value = Math.Min(Math.Max(value, entry.Minimum), entry.Maximum);
            // The label goes in before its entry, so each pair fills one table row, label first.
            _table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            _table.Controls.Add(entry);
            return entry;
        }
    }
}
