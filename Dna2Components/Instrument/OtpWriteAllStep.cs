using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Dna2CSharp;
using Dna2DLib;

using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;


namespace Dna2Components.Instrument
{
    public class OtpWriteAllStep : IStep
    {
        public const string StepDescription = "Instrument - OTP Write All";

        private Dna2 _dna2;
        private bool _simulation;

        private NodeIds _target;

        private readonly IInputSource<string> _otp_material_no;
        private readonly IInputSource<string> _otp_board_serial_no;
        private readonly IInputSource<string> _otp_canids;
        private readonly IInputSource<string> _otp_dir_no;
        private readonly IInputSource<string> _otp_module_serial_no;

        public OtpWriteAllStep(Dna2 dna2, NodeIds target, bool simulation,
                               IInputSource<string> otp_material_no,
                               IInputSource<string> otp_board_serial_no,
                               IInputSource<string> otp_canids,
                               IInputSource<string> otp_dir_no,
                               IInputSource<string> otp_module_serial_no)
        {
            _dna2 = dna2;
            _target = target;
            _simulation = simulation;

            _otp_material_no = otp_material_no;
            _otp_board_serial_no = otp_board_serial_no;
            _otp_canids = otp_canids;
            _otp_dir_no = otp_dir_no;
            _otp_module_serial_no = otp_module_serial_no;
        }

        public async Task Execute()
        {
            // CAN IDs go first, so a malformed CAN-ID string fails the step before any other entry
            // is written.
            await ProcessCanId();

            await ProcessOtpData(_otp_material_no.Get(), OtpEntryId_e.MATERIAL_NUMBER, "Material No");
            await ProcessOtpData(_otp_board_serial_no.Get(), OtpEntryId_e.SERIAL_NUMBER, "Serial No");
            await ProcessOtpData(_otp_dir_no.Get(), OtpEntryId_e.DIR_NUMBER, "DIR No");
            await ProcessOtpData(_otp_module_serial_no.Get(), OtpEntryId_e.MODULE_SERIAL_NUMBER, "Module Serial No");
        }

        private async Task<byte> ProcessOtpData(string otp_data, OtpEntryId_e otpid, string desc)
        {
            // Stays 0 when the entry is skipped or simulated.
            byte rc = 0;

            // When the Simulation flag is set, nothing is written.
            if (otp_data != "<none>" && !_simulation)
            {
                OtpWrite otpset = new OtpWrite();
                rc = await otpset.WriteOtp(_dna2, _target, otpid, otp_data, StepDescription, desc);
            }

            return rc;
        }

        private async Task<byte> ProcessCanId()
        {
            string canids_bytearr;

            canids_bytearr = _otp_canids.Get();
            if (canids_bytearr == "<none>")
            {
                return 0;
            }

            /*
             * check if string has illegal characters.
             */
            if (Regex.IsMatch(canids_bytearr, "[^0-9A-Fa-f x]"))
                throw new StepFailedException(StepDescription, "Incorrect device CAN-ID input.");

            // Splitting on single spaces means a double space yields an empty token, which fails
            // the parse below and throws.
            string[] can_ids = canids_bytearr.Split(' ');

            // The same variable now collects the validated IDs, one character per ID.
            canids_bytearr = "";

            for (int i = 0; i < can_ids.Length; i++)
            {
                byte canid;
                // Without an 'x' the token is read as decimal, e.g. "12" gives 12.
                System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Integer;

                if (can_ids[i].Contains("0x") || can_ids[i].Contains("x"))
                {
                    // TrimStart drops every leading '0' and 'x', e.g. "0x1A" becomes "1A" (26) and
                    // "0x0A" becomes "A" (10); "0x" alone becomes empty and fails to parse.
                    can_ids[i] = can_ids[i].TrimStart(new char[] { '0', 'x' });
                    style = System.Globalization.NumberStyles.HexNumber;
                }

                // Values outside 0..255 also fail here, before the range check.
                if (!byte.TryParse(can_ids[i], style, null, out canid))
                    throw new StepFailedException(StepDescription, "Error conveting CAN-ID.");

                // Zero is rejected, and so is any value above 0x7F, which the ASCII encoding in
                // OtpWrite cannot carry.
                if ((canid <= 0) || (canid > 0x7F))
                    throw new StepFailedException(StepDescription, "Device CAN-ID out of range.");

                // Since each value is at most 0x7F, the ASCII encoding in OtpWrite keeps every
                // value as it is.
                canids_bytearr += (char)canid;
            }

            // When the Simulation flag is set, the input is still checked but nothing is written.
            if (_simulation)
                return 0;
            OtpWrite otpset = new OtpWrite();
            byte rc = await otpset.WriteOtp(_dna2, _target, OtpEntryId_e.CAN_ID, canids_bytearr, StepDescription, "CAN IDs");

            return rc;
        }
    }
}
