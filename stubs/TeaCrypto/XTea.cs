// Stand-in for the absent TeaCrypto library (XTEA), which Dna2DLib's RfidBinaryGenerator uses to decrypt encrypted
// RFID template files. Those templates are hidden content of the product; this build decodes none of them.
using System;

namespace TeaCrypto
{
    public class XTea
    {
        public string Decrypt(string data, string key)
        {
            throw new NotSupportedException("Encrypted RFID templates cannot be decrypted in this build (TeaCrypto is not available).");
        }
    }
}
