/*
 * Writes one OTP entry to a target node. The text is ASCII-encoded and prefixed with the entry id
 * byte, then sent over the Dna2 client through Utils.OtpWrite. A non-zero return code becomes a
 * StepFailedException, so a normal return always yields 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

using Dna2CSharp;
using Dna2DLib;


using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components.Instrument
{
    public class OtpWrite
    {
        public OtpWrite()
        {
        }

        public async Task<byte> WriteOtp(Dna2 dna2, NodeIds target, OtpEntryId_e otp_id, string otp_data, string step_desc, string write_desc = "")
        {
            byte rc = await Utils.OtpWrite(dna2.Client, step_desc, MakeOtpMsg(otp_data, otp_id), target);

            if (rc != 0)
            {
                string err_msg = string.Format("Error updating OTP {0}, return code <{1}>.",write_desc, ((OtpAccessStatus_e)rc).ToString());

                throw new StepFailedException(step_desc, err_msg);
            }

            return rc;
        }

        private List<byte> MakeOtpMsg(string otp_data, OtpEntryId_e otp_id)
        {
            // Example: id byte first, so data "AB" becomes [id, 0x41, 0x42]; characters outside
            // ASCII are encoded as '?'.
            List<byte> otp_msg = new List<byte>(Encoding.ASCII.GetBytes(otp_data));
            otp_msg.Insert(0,(byte)otp_id);

            return otp_msg;
        }
    }
}
