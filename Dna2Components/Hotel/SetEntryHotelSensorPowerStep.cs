using System.Threading.Tasks;
using StepInterfaces.Attributes;
using StepInterfaces;
using Dna2DLib;
using static Dna2DLib.Utils;

namespace Dna2Components.Hotel
{
    /// <summary>
    /// Step that sets the LED power of one entry hotel sensor, reads it back and saves the node
    /// configuration.
    /// </summary>
    public class SetEntryHotelSensorPowerStep : IStep
    {
        public const string StepDescription = "Hotel - Set entry hotel sensor power level";

        private Dna2 _dna2;
        private readonly HotelSensorType _sensorType;
        /// <summary>
        /// Sent to the node as a byte, so values above 255 wrap; for example 256 is sent as 0.
        /// </summary>
        private readonly ushort _powerLevel;
        private ushort _powerLevelRead;
        private bool _simulation;

        // The hotel container
        private NodeContainer EntryHotel = null;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="sensorType"></param>
        /// <param name="powerLevel"></param>
        /// <param name="simulation"></param>
        public SetEntryHotelSensorPowerStep(Dna2 dna2, HotelSensorType sensorType, ushort powerLevel,
            bool simulation)
        {
            _dna2 = dna2;
            _sensorType = sensorType;
            _powerLevel = powerLevel;
            _simulation = simulation;
        }
        #endregion

        #region IStep implementation

        /// <summary>
        /// Execute the step
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            // The node container is rebuilt on every run from the current Dna2 instance.
            InitializeNodes();
            // Set and read back the sensor LED intensity 
            Response resp;
            // Any sensor type other than Right selects the left sensor.
            if (_sensorType == HotelSensorType.Right)
            {
                CheckForApiError(EntryHotel.EntryHotel.RightSensorPower((byte)_powerLevel), StepDescription,
                            "setting entry hotel right sensor power level");
                resp = CheckForApiError(EntryHotel.EntryHotel.RightSensorPower(), StepDescription,
                            "reading entry hotel right sensor power level");
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("RightSensorPower");

            }
            else
            {
                CheckForApiError(EntryHotel.EntryHotel.LeftSensorPower((byte)_powerLevel), StepDescription,
                            "setting entry hotel left sensor power level");
                resp = CheckForApiError(EntryHotel.EntryHotel.LeftSensorPower(), StepDescription,
                            "reading entry hotel left sensor power level");
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("LeftSensorPower");
            }

            // Runs only after the set and read back have both passed CheckForApiError.
            CheckForApiError(EntryHotel.EntryHotel.SaveConfig(), StepDescription,
              "saving the configuration change");

            // need this to return a Task because the interface requires it.  
            return Task.FromResult<object>(null);

        }
        #endregion

        #region Support methods
        /// <summary>
        /// Returns the LED intensity level read from the sensor
        /// </summary>
        /// <returns></returns>
        public int GetOutputPowerLevel()
        {
            // Returns 0 until Execute has run; otherwise the level read back after setting.
            return _powerLevelRead;
        }

        /// <summary>
        /// Initailzes the required nodes
        /// </summary>
        private void InitializeNodes()
        {
            EntryHotel = new NodeContainer(_dna2, NodeIds.EntryHotel);
        }
        #endregion

    }
}
