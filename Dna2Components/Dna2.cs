/*
 * Shared single holder of the DNA2 client and its API and log callback objects.
 */
using DotNet.Utils;

namespace Dna2Components
{
    public class Dna2 : SingletonBase<Dna2>
    {
        public Dna2Client Client { get; set; }

        public Dna2DLib.ApiCallback Callback { get; set; }

        public Dna2DLib.LogCallback LogCallback { get; set; }

        private Dna2()
        {
        }
    }
}
