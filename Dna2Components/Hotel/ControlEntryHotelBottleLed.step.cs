/*
 * Sets one Entry hotel bottle LED to red, blue or green by calling the EntryHotelMfgTest service,
 * or does nothing when simulation is on. Execute first builds the Entry hotel node through
 * InitializeNodes, which fails the step if that service is missing. It then picks the Display call
 * that matches the stored color and passes the bottle enum as a byte index. Utils.CheckForApiError
 * receives the step description and a context string for error reporting. The returned task is
 * already completed, because all the work runs synchronously.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Hotel
{
    /// <summary>
    /// Sets one Entry hotel bottle LED to red, blue or green through the manufacturing test
    /// service. ControlEntryHotelBottleLedStepFactory builds it from its prototype.
    /// </summary>
    public class ControlEntryHotelBottleLedStep : IStep
    {
        public const String StepDescription = "Hotel - Control Entry Hotel Bottle LED";

        Dna2 _dna2;
        /// <summary>
        /// The enum value is cast to a byte and used as the LED index, so its numeric value is what
        /// the service receives.
        /// </summary>
        private readonly ENTRY_HOTEL_RFID_INDEX_MAP_e _bottleType;
        private readonly BottleLedColor _ledStatus;

        #region IStep interface functions

        public ControlEntryHotelBottleLedStep(Dna2 dna2, ENTRY_HOTEL_RFID_INDEX_MAP_e bottleType, BottleLedColor ledStatus, bool simulation)
        {
            _dna2 = dna2;
            _bottleType = bottleType;
            _ledStatus = ledStatus;
            _simulation = simulation;
        }

        public Task Execute()
        {

            // In simulation nothing is sent to the board and the step succeeds.

            if (_simulation)

                return Task.FromResult<object>(null);
            InitializeNodes();

            // A color other than Red, Blue or Green matches no case, so nothing is sent and the
            // step still succeeds.
            switch (_ledStatus)
            {
                case BottleLedColor.Red:
                    Utils.CheckForApiError(EntryHotel.EntryHotelMfgTest.DisplayLedRed((byte)_bottleType), StepDescription, "Setting the " + _bottleType.ToString() + " bottle LED red");
                    break;
                case BottleLedColor.Blue:
                    Utils.CheckForApiError(EntryHotel.EntryHotelMfgTest.DisplayLedBlue((byte)_bottleType), StepDescription, "Setting the " + _bottleType.ToString() + " bottle to blue");
                    break;
                case BottleLedColor.Green:
                    Utils.CheckForApiError(EntryHotel.EntryHotelMfgTest.DisplayLedGreen((byte)_bottleType), StepDescription, "Setting the " + _bottleType.ToString() + " bottle to green");
                    break;
            }

            return Task.FromResult<object>(null);
        }

        #endregion

        private void InitializeNodes()
        {
            // The node container is created on each Execute call rather than in the constructor,
            // and the check below runs every time.
            EntryHotel = new NodeContainer(_dna2, NodeIds.EntryHotel);
            if (EntryHotel.EntryHotelMfgTest == null)
            {
                throw new StepFailedException(StepDescription, "EntryHotelMfgTest service is not available");
            }
        }

        private bool _simulation;
        private NodeContainer EntryHotel;
    }
}
