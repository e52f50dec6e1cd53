/*
 * Holds minimum, maximum and average values read from a binary stream.
 */
using System.IO;

namespace MotorTest
{
    public class Metrics
    {
        public float Min { get; set; }
        public float Max { get; set; }
        public float Avg { get; set; }

        public static Metrics Parse(BinaryReader reader)
        {
            // Reads three 4-byte little-endian floats in the order Min, Max, Avg, which consumes
            // 12 bytes.
            var result = new Metrics
                {
                    Min = reader.ReadSingle(), 
                    Max = reader.ReadSingle(),
                    Avg = reader.ReadSingle()                    
                };
            return result;
        }
    }
}
