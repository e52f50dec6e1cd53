/*
 * Fills in the middle three slot positions of one handler hotel by linear interpolation between
 * its taught first and fifth slots, then saves the handler configuration. Execute resolves the
 * handler X axis node and reads slot 1 and slot 5 X, Y and Z from the handler master service. It
 * computes slots 2 to 4 at equal quarter spacing, converts the hotel Z offset from millimetres to
 * microsteps, and writes flags, coordinates and that offset into slots 2, 3 and 4. The selected
 * hotel chooses the entry or the exit set of parameters, and every read and write goes through
 * Utils.CheckForApiError with a message naming the action.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.Handler
{
    public class ComputeHotelPositions : StepInterfaces.IStep
    {
        public const string StepDescription = "Handler - Compute Hotel Positions";
        /// <summary>
        /// Number of slots per hotel; index 0 is slot 1 and index 4 is slot 5, the two taught ends.
        /// </summary>
        private const int numSlots = 5;
        private Dna2 _dna2;

        private bool _simulation;

        /// <summary>
        /// Null until InitializeNodes runs, and it stays null in simulation.
        /// </summary>
        private NodeContainer HandlerXAxis;

        /// <summary>
        /// Entry selects the entry hotel parameters; any other value falls into the exit branches.
        /// </summary>
        private HotelType _selectedHotel;

        /// <summary>
        /// Only stores the settings; the handler is not contacted until Execute.
        /// </summary>
        public ComputeHotelPositions(Dna2 dna2, bool simulation, HotelType selectedHotel)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _selectedHotel = selectedHotel;
        }

        #region IStep Members

        /// <summary>
        /// Execute contains no await, so the whole sequence of service calls runs synchronously
        /// before the returned task completes.
        /// </summary>
        public async Task Execute()
        {
            // Runs before the simulation check but does nothing in simulation, so a simulated run
            // returns without touching the handler. Outside simulation it throws
            // StepFailedException before any read if the handler master service is missing.
            InitializeNodes();

            if (_simulation)
            {
                return;
            }

            // Only indices 0 and 4 are read from the device; indices 1 to 3 are filled by the loop
            // below.
            int[] x_coor = new int[numSlots];
            int[] y_coor = new int[numSlots];
            int[] z_coor = new int[numSlots];

            Response res;

            // Each Response is read under the same name as the parameter requested, and the int
            // cast drops any fractional part.
            if (_selectedHotel == HotelType.Entry)
            {
                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_1_X(), StepDescription, "getting entry hotel slot 1 x");
                x_coor[0] = (int)res.ParameterByNameAsDecimal("LOCATION_ENTRY_HOTEL_1_X");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_1_Y(), StepDescription, "getting entry hotel slot 1 y");
                y_coor[0] = (int)res.ParameterByNameAsDecimal("LOCATION_ENTRY_HOTEL_1_Y");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_1_Z(), StepDescription, "getting entry hotel slot 1 z");
                z_coor[0] = (int)res.ParameterByNameAsDecimal("LOCATION_ENTRY_HOTEL_1_Z");


                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_5_X(), StepDescription, "getting entry hotel slot 5 x");
                x_coor[4] = (int)res.ParameterByNameAsDecimal("LOCATION_ENTRY_HOTEL_5_X");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_5_Y(), StepDescription, "getting entry hotel slot 5 y");
                y_coor[4] = (int)res.ParameterByNameAsDecimal("LOCATION_ENTRY_HOTEL_5_Y");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_5_Z(), StepDescription, "getting entry hotel slot 5 z");
                z_coor[4] = (int)res.ParameterByNameAsDecimal("LOCATION_ENTRY_HOTEL_5_Z");
            }
            else
            {
                // The exit branch reads the same six values from the exit hotel's slot 1 and slot
                // 5 parameters.
                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_1_X(), StepDescription, "getting entry hotel slot 1 x");
                x_coor[0] = (int)res.ParameterByNameAsDecimal("LOCATION_EXIT_HOTEL_1_X");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_1_Y(), StepDescription, "getting entry hotel slot 1 y");
                y_coor[0] = (int)res.ParameterByNameAsDecimal("LOCATION_EXIT_HOTEL_1_Y");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_1_Z(), StepDescription, "getting entry hotel slot 1 z");
                z_coor[0] = (int)res.ParameterByNameAsDecimal("LOCATION_EXIT_HOTEL_1_Z");


                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_5_X(), StepDescription, "getting entry hotel slot 5 x");
                x_coor[4] = (int)res.ParameterByNameAsDecimal("LOCATION_EXIT_HOTEL_5_X");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_5_Y(), StepDescription, "getting entry hotel slot 5 y");
                y_coor[4] = (int)res.ParameterByNameAsDecimal("LOCATION_EXIT_HOTEL_5_Y");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_5_Z(), StepDescription, "getting entry hotel slot 5 z");
                z_coor[4] = (int)res.ParameterByNameAsDecimal("LOCATION_EXIT_HOTEL_5_Z");
            }

            // Slots 2 to 4 sit at one quarter, one half and three quarters of the span. The span
            // is divided by 4 in integer arithmetic before the multiplication, so the remainder is
            // lost and the quotient is truncated toward zero. For example, with slot 1 x = 100 and
            // slot 5 x = 203 the increment is 103 / 4 = 25, giving 125, 150 and 175, where an
            // exact three quarters would be 177.25. With 200 and 97 the increment is -25, giving
            // 175, 150 and 125.
            for (int i = 1; i < 4; i++)
            {
                x_coor[i] = x_coor[0] + ((x_coor[4] - x_coor[0])/4) * i;
                y_coor[i] = y_coor[0] + ((y_coor[4] - y_coor[0])/4) * i;
                z_coor[i] = z_coor[0] + ((z_coor[4] - z_coor[0])/4) * i;
            }

            // The hotel Z offset is read in millimetres and converted to Z axis microsteps: its
            // absolute value divided by millimetres per step gives steps, which are multiplied by
            // microsteps per step. For example, an offset of -3 mm at 0.5 mm per step and 16
            // microsteps per step gives 3 / 0.5 * 16 = 96. Math.Abs drops the sign, so the stored
            // offset is never negative, and the int cast truncates any fraction.
            res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.AXIS_Z_MicroStepsPerStep(), StepDescription, "getting the Z axis usteps/step");
            int Z_uStepsPermmStep = (int)res.ParameterByNameAsDecimal("AXIS_Z_MicroStepsPerStep");
            res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.AXIS_Z_MilliMetersPerStep(), StepDescription, "getting the Z axis mm/step");
            float Z_mmPerStep = res.ParameterByNameAsDecimal("AXIS_Z_MilliMetersPerStep");
            res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.HotelZOffsetHeightMilliMeters(), StepDescription, "getting the hotel Z offset");
            float zOff = res.ParameterByNameAsDecimal("HotelZOffsetHeightMilliMeters");
            int Z_offset_step = (int)((Math.Abs(zOff)/Z_mmPerStep) * Z_uStepsPermmStep);


            // Slots 2, 3 and 4 each get the same settings: ejector flag 0, extend flag 1 and valid
            // flag 1, then the interpolated X, Y and Z, and then the shared Z offset in
            // microsteps. Slot 1 is not written either.
            if (_selectedHotel == HotelType.Entry)
            {
                //Slot 2
                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_2_UseEjector(0), StepDescription, "setting entry hotel slot 2 UseEjector flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_2_UseExtend(1), StepDescription, "setting entry hotel slot 2 UseEntend flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_2_Valid(1), StepDescription, "setting entry hotel slot 2 Valid flat");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_2_X(x_coor[1]), StepDescription, "setting entry hotel slot 2 x");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_2_Y(y_coor[1]), StepDescription, "setting entry hotel slot 2 y");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_2_Z(z_coor[1]), StepDescription, "setting entry hotel slot 2 z");

                res = Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_2_ZOffset(Z_offset_step), StepDescription, "setting entry hotel slot 2 z offset");

                //Slot 3
                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_3_UseEjector(0), StepDescription, "setting entry hotel slot 3 UseEjector flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_3_UseExtend(1), StepDescription, "setting entry hotel slot 3 UseEntend flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_3_Valid(1), StepDescription, "setting entry hotel slot 3 Valid flat");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_3_X(x_coor[2]), StepDescription, "setting entry hotel slot 3 x");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_3_Y(y_coor[2]), StepDescription, "setting entry hotel slot 3 y");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_3_Z(z_coor[2]), StepDescription, "setting entry hotel slot 3 z");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_3_ZOffset(Z_offset_step), StepDescription, "setting entry hotel slot 3 z offset");

                //Slot 4
                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_4_UseEjector(0), StepDescription, "setting entry hotel slot 4 UseEjector flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_4_UseExtend(1), StepDescription, "setting entry hotel slot 4 UseEntend flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_4_Valid(1), StepDescription, "setting entry hotel slot 4 Valid flat");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_4_X(x_coor[3]), StepDescription, "setting entry hotel slot 4 x");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_4_Y(y_coor[3]), StepDescription, "setting entry hotel slot 4 y");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_4_Z(z_coor[3]), StepDescription, "setting entry hotel slot 4 z");

                // All three computed slots use the single Z_offset_step value worked out above.
                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_ENTRY_HOTEL_4_ZOffset(Z_offset_step), StepDescription, "setting entry hotel slot 4 z offset");

                //Slot 5 should already be valid, and is assumed to be taught properly
            }
            else
            {
                //Slot 2
                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_2_UseEjector(0), StepDescription, "setting exit hotel slot 2 UseEjector flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_2_UseExtend(1), StepDescription, "setting exit hotel slot 2 UseEntend flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_2_Valid(1), StepDescription, "setting exit hotel slot 2 Valid flat");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_2_X(x_coor[1]), StepDescription, "setting exit hotel slot 2 x");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_2_Y(y_coor[1]), StepDescription, "setting exit hotel slot 2 y");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_2_Z(z_coor[1]), StepDescription, "setting exit hotel slot 2 z");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_2_ZOffset(Z_offset_step), StepDescription, "setting exit hotel slot 2 z offset");

                //Slot 3
                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_3_UseEjector(0), StepDescription, "setting exit hotel slot 3 UseEjector flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_3_UseExtend(1), StepDescription, "setting exit hotel slot 3 UseEntend flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_3_Valid(1), StepDescription, "setting exit hotel slot 3 Valid flat");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_3_X(x_coor[2]), StepDescription, "setting exit hotel slot 3 x");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_3_Y(y_coor[2]), StepDescription, "setting exit hotel slot 3 y");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_3_Z(z_coor[2]), StepDescription, "setting exit hotel slot 3 z");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_3_ZOffset(Z_offset_step), StepDescription, "setting exit hotel slot 3 z offset");

                //Slot 4
                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_4_UseEjector(0), StepDescription, "setting exit hotel slot 4 UseEjector flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_4_UseExtend(1), StepDescription, "setting exit hotel slot 4 UseEntend flag");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_4_Valid(1), StepDescription, "setting exit hotel slot 4 Valid flat");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_4_X(x_coor[3]), StepDescription, "setting exit hotel slot 4 x");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_4_Y(y_coor[3]), StepDescription, "setting exit hotel slot 4 y");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_4_Z(z_coor[3]), StepDescription, "setting exit hotel slot 4 z");

                Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.LOCATION_EXIT_HOTEL_4_ZOffset(Z_offset_step), StepDescription, "setting exit hotel slot 4 z offset");
            }

            // Runs only after all three slots of the chosen hotel are written, so the saved
            // configuration includes every change above; in simulation this line is never reached.
            Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.SaveConfig(), StepDescription, "saving the configuration change");
        }

        /// <summary>
        /// Creates a new node container for the handler X axis on each call and fails the step when
        /// that node offers no handler master service, so Execute can use HandlerMasterSvc without
        /// checking for null.
        /// </summary>
        private void InitializeNodes()
        {
            if (!_simulation)
            {
                HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);

                if (HandlerXAxis.HandlerMasterSvc == null)
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "HandlerMasterSvc service is unavailable");

                }
            }
        }

        #endregion
    }
}
