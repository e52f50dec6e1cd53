/*
 * Shows a TC check protocol form seeded with the constructor's temperatures, durations, lid
 * settings and limits. When the user confirms, it builds the protocol text from the form's values.
 * The text is the name padded with null characters to 256 characters, followed by the run
 * definition with fourteen values filled in. After Execute, the getters return that text plus the
 * form's lid force and repeat count; cancelling the form throws StepFailedException instead.
 */
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.Windows.Forms;

namespace Dna2Components.TC
{
    public class SpecifyTcCheckProtocolStep : IStep
    {
        public const string StepDescription = "TC - Specify TC Check Protocol Step";
        
        string _protocol;
        private readonly bool _readOnly;
        /// <summary>
        /// The constructor pads this name into _protocolName.
        /// </summary>
        private readonly string _protocolNameUnpadded = "TC_CHECK_PROTOCOL";
        /// <summary>
        /// Becomes exactly 256 characters: the unpadded name followed by null characters.
        /// </summary>
        private string _protocolName = "";
        private TcCheckProtocolForm _protocolForm;

        /// <summary>
        /// Seed values for the form. The step checks none of the min and max limits itself; it only
        /// passes them on to the form.
        /// </summary>
        private readonly int _protocolRepeatCount;
        private readonly int _lidTemp;
        private readonly int _lidTempMin;
        private readonly int _lidTempMax;
        private readonly int _lidForce;
        private readonly int _lidForceMin;
        private readonly int _lidForceMax;

        private readonly int _initialTemp;
        private readonly int _initialDuration;
        private readonly int _cycle1Temp;
        private readonly int _cycle1Duration;
        private readonly int _cycle2Temp;
        private readonly int _cycle2Duration;
        private readonly int _numberOfCycles;
        private readonly int _final1Temp;
        private readonly int _final1Duration;
        private readonly int _final2Temp;
        private readonly int _final2Duration;
        private readonly int _ambientTemp;
        private readonly int _ambientDuration;
        private readonly int _tempMin;
        private readonly int _tempMax;
        private readonly int _durationMin;
        private readonly int _durationMax;

        /// <summary>
        /// Holds fourteen placeholders: {0} is the lid temperature, the rest are temperature and
        /// duration pairs, and the GOTO count sits at {7}. Each TEMP line appends .0 to its value,
        /// so 95 becomes 95.0. Lines end with carriage returns, and the text ends in null
        /// characters.
        /// </summary>
        private readonly string _protocolFormat =
        "[ProtocolRunDefinition version 06.00]\r"

      + ";METHOD CALC\r"
      + ";HOTLID {0},30\r"
      + ";VOLUME 40\r"
      + ";TEMP {1}.0,{2}\r"
      + ";RATE 2.0\r"
      + ";TEMP {3}.0,{4}\r"
      + ";RATE 2.0\r"
      + ";TEMP {5}.0,{6}\r"
      + ";RATE 2.0\r"
      + ";GOTO 2,{7}\r"
      + ";TEMP {8}.0,{9}\r"
      + ";RATE 2.0\r"
      + ";TEMP {10}.0,{11}\r"
      + ";RATE 2.0\r"
      + ";TEMP {12}.0,{13}\r"
      + ";RATE 2.0\0"
      + "\0\0\0\0\0\0\0";

        public SpecifyTcCheckProtocolStep(
            bool readOnly,
            int protocolRepeatCount,
            int lidTemp, int lidTempMin, int lidTempMax,
            int lidForce, int lidForceMin, int lidForceMax,
            int initialTemp, int initialDuration,
            int cycle1Temp, int cycle1Duration,
            int cycle2Temp, int cycle2Duration,
            int numberOfCycles,
            int final1Temp, int final1Duration,
            int final2Temp, int final2Duration,
            int ambientTemp, int ambientDuration,
            int tempMin, int tempMax, int durationMin, int durationMax
        )
        {
            _readOnly = readOnly;
            _protocolRepeatCount = protocolRepeatCount;
            _lidTemp = lidTemp;
            _lidTempMin = lidTempMin;
            _lidTempMax = lidTempMax;
            _lidForce = lidForce;
            _lidForceMin = lidForceMin;
            _lidForceMax = lidForceMax;

            _initialTemp = initialTemp;
            _initialDuration = initialDuration;
            _cycle1Temp = cycle1Temp;
            _cycle1Duration = cycle1Duration;
            _cycle2Temp = cycle2Temp;
            _cycle2Duration = cycle2Duration;
            _numberOfCycles = numberOfCycles;
            _final1Temp = final1Temp;
            _final1Duration = final1Duration;
            _final2Temp = final2Temp;
            _final2Duration = final2Duration;
            _ambientTemp = ambientTemp;
            _ambientDuration = ambientDuration;
            _tempMin = tempMin;
            _tempMax = tempMax;
            _durationMin = durationMin;
            _durationMax = durationMax;

            _protocolName = "";
            string s = _protocolNameUnpadded;
            // Copying character by character yields the same text as the name itself.
            foreach (char c in s)
            {
                _protocolName += c;
            }

            // Example: the 17-character name gets 239 nulls, giving 256 characters.
            for (int i = 0; i < (256 - _protocolNameUnpadded.Length); i++)
            {
                _protocolName += '\u0000';
            }
        }

        public async Task Execute()
        {
            _protocolForm = new TcCheckProtocolForm(
                _lidTemp, _lidTempMin, _lidTempMax,
                _lidForce, _lidForceMin, _lidForceMax,
                _tempMin, _tempMax, _durationMin, _durationMax,
                _initialTemp, _initialDuration,
                _cycle1Temp, _cycle1Duration,
                _cycle2Temp, _cycle2Duration,
                _numberOfCycles,
                _final1Temp, _final1Duration,
                _final2Temp, _final2Duration,
                _ambientTemp, _ambientDuration,
                _protocolRepeatCount, _readOnly
            );

            // Blocks until the form closes; any result other than OK fails the step and leaves
            // _protocol unset.
            DialogResult result = _protocolForm.ShowDialog();
            if (result != DialogResult.OK)
            {
                throw new StepFailedException(StepDescription, "TC Check Protocol dialog cancelled");
            }

            // Uses the form's values, not the constructor's, so user edits reach the protocol; the
            // padded name comes first.
            _protocol = _protocolName + string.Format(
                _protocolFormat,
                 _protocolForm.LidTemp,
                 _protocolForm.InitialTemp, _protocolForm.InitialDuration,
                 _protocolForm.Cycle1Temp, _protocolForm.Cycle1Duration,
                 _protocolForm.Cycle2Temp, _protocolForm.Cycle2Duration,
                 _protocolForm.NumberOfCycles - 1,   // Gotos are 0 based, so point to 6 to represent 7 cycles.
                 _protocolForm.Final1Temp, _protocolForm.Final1Duration,
                 _protocolForm.Final2Temp, _protocolForm.Final2Duration,
                 _protocolForm.AmbientTemp, _protocolForm.AmbientDuration
            );
        }

        public string GetProtocol()
        {
            // Null until Execute succeeds.
            return _protocol;
        }

        public double GetLidForce()
        {
            // Reads the form created by Execute, so this getter and GetNumberOfExecutions depend
            // on Execute having run.
            return _protocolForm.LidForce;
        }

        public int GetNumberOfExecutions()
        {
            return _protocolForm.ProtocolRepeatCount;
        }


    }
}
