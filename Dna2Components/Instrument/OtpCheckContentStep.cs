/*
 * Checks that a board's one-time-programmable identity data is filled in and asks the operator for
 * any missing serial number. Execute first calls GetOtpData, which reads the node's ident and
 * copies its CAN ID, DIR number, material number and serial numbers into the _otp_data slots. An
 * empty CAN ID, DIR number or material number fails the step outright. An empty board serial, and
 * an empty module serial when that check is enabled, is entered through a dialog and written with
 * OtpWrite. The checks use the values read at the start and are not re-read after writing.
 */
using System;
using System.Threading.Tasks;
using GenericComponents;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.Text.RegularExpressions;

namespace Dna2Components.Instrument
{
    public class OtpCheckContentStep : IStep
    {
        public const string StepDescription = "Instrument - OTP Check Content";
        private Dna2 _dna2;
        private bool _simulation;
        private NodeIds _target;
        bool _check_module_sn;
        string[] _otp_data;

        /*******************************************/
        public OtpCheckContentStep(Dna2 dna2, NodeIds target, bool modulesn, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _target = target;
            _check_module_sn = modulesn;
            // One slot per OtpEntryId_e value below OTP_ENTRY_MAX; every slot starts empty so the checks can
            // use Length without null tests.
            _otp_data = new string[(int)OtpEntryId_e.OTP_ENTRY_MAX];
            for (int i = 0; i < _otp_data.Length; i++)
                _otp_data[i] = "";
        }

        public async Task Execute()
        {
            await GetOtpData();

            // In simulation GetOtpData returns without reading, so every slot stays empty and the
            // step always fails here.
            if (_otp_data[(int)OtpEntryId_e.CAN_ID].Length == 0 ||
                _otp_data[(int)OtpEntryId_e.MATERIAL_NUMBER].Length == 0 ||
                _otp_data[(int)OtpEntryId_e.DIR_NUMBER].Length == 0)
                throw new StepFailedException(StepDescription, "Empty OTP data in DIR, CanId, MaterialNo.");

            if (_otp_data[(int)OtpEntryId_e.SERIAL_NUMBER].Length == 0)
            {
                var sndialog = new InputDialog("Enter " + _target.ToString() + " Board Seral No", "", "");
                sndialog.ShowDialog();
                string newsn = sndialog.Response;
                bool cancelled = sndialog.WasCancelled.Value;
                if (cancelled)
                    throw new StepCanceledException("Programming serial number cancelled.");
                // Any whitespace character anywhere, including a trailing space, rejects the entry
                // as a cancel rather than a failure; an empty response contains no whitespace and
                // passes this test.
                if (Regex.IsMatch(newsn, @"\s"))
                    throw new StepCanceledException("Invalid serial number.");
                var writeOtp = new OtpWrite();
                await writeOtp.WriteOtp(_dna2, _target, OtpEntryId_e.SERIAL_NUMBER, newsn, StepDescription, "Board Serial Number");
             }
            // The module serial is asked for only when the prototype enabled the check, and it is
            // judged on the value read before the board serial was written.
            if ((_otp_data[(int)OtpEntryId_e.MODULE_SERIAL_NUMBER].Length == 0)&&(_check_module_sn == true))
            {
                var snmdialog = new InputDialog("Enter Module Serial No", "", "");
                snmdialog.ShowDialog();
                string newsn = snmdialog.Response;
                bool cancelled = snmdialog.WasCancelled.Value;
                if (cancelled)
                    throw new StepCanceledException("Programming module serial number cancelled.");
                if (Regex.IsMatch(newsn, @"\s"))
                    throw new StepCanceledException("Invalid module serial number.");
                var writeOtp = new OtpWrite();
                await writeOtp.WriteOtp(_dna2, _target, OtpEntryId_e.MODULE_SERIAL_NUMBER, newsn, StepDescription, "Module Serial Number");
            }
        }
        private async Task GetOtpData()
        {
            if (_simulation) return;

            // get Board Ident
            Ident id = await Utils.GetIdentForNode(_dna2.Client, _target);
            if (id == null)
                throw new StepFailedException(StepDescription, "Error getting board ident from target node.");

            // The ID's bytes come in the platform's byte order, and each non-zero byte is appended
            // in decimal, separated by spaces. On a little-endian machine, CanID 0x0102 gives
            // bytes 02 01 00 00 and the text "2 1". An ID of zero leaves the slot empty, which
            // fails the check in Execute.
            byte[] bytes = BitConverter.GetBytes(id.CanID);
            foreach (byte c in bytes)
            {
                if (c != 0)
                {
                    if (_otp_data[(int)OtpEntryId_e.CAN_ID].Length > 0)
                        _otp_data[(int)OtpEntryId_e.CAN_ID] += " ";                    
                    _otp_data[(int)OtpEntryId_e.CAN_ID] += c;
                }
            }

            _otp_data[(int)OtpEntryId_e.DIR_NUMBER] = id.DIR_Number;
            _otp_data[(int)OtpEntryId_e.MATERIAL_NUMBER] = id.MaterialNumber;
            _otp_data[(int)OtpEntryId_e.MODULE_SERIAL_NUMBER] = id.ModuleSerialNumber;
            _otp_data[(int)OtpEntryId_e.SERIAL_NUMBER] = id.SerialNumber;
        }
    }
}
