/*
 * Converts identifiers into text usable in archive entry names and back. Characters with codes 0
 * to 30 and those in SomeUnallowedCharacters are replaced by their text from
 * ReservedCharacterConversion; decoding reads each '%' plus two hex digits as one character code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using StepInterfaces;

namespace StepSequencing
{
    internal static class FileServicesUtilities
    {
        public static class UnallowedCharacterConvertor
        {
            private static HashSet<char> SomeUnallowedCharacters = new HashSet<char>{ '<', '>', ':', '"', '/', '\\', '|', '?', '*', '%' };
            /// <summary>
            /// Filled once by the static constructor and only read afterwards.
            /// </summary>
            private static Dictionary<char, string> ReservedCharacterConversion = new Dictionary<char, string>();

            static UnallowedCharacterConvertor()
            {
                // The string '%00' is used to end a string in this DLL, so '\x00' conversion is not supported
                // The custom format "%X2" gives that fixed text for every character; the entries of saved
                // step sets are named with it, so it stays.
                foreach (char c in Enumerable.Range(0, 31).Select(i => (char)i).Concat(SomeUnallowedCharacters))
                    ReservedCharacterConversion.Add(c, ((int)c).ToString("%X2"));
            }

            public static string ConvertToAllowedString(string input)
            {
                // The capacity assumes each replaced character grows by two, since a
                // three-character text replaces one character.
                StringBuilder sb = new StringBuilder(input.Length + input.Count(c => ((c < ' ') || SomeUnallowedCharacters.Contains(c)))*2);
                foreach (var c in input)
                {
                    string conversion;
                    // Characters not in the table are copied unchanged.
                    if (ReservedCharacterConversion.TryGetValue(c, out conversion))
                    {
                        sb.Append(conversion);
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                return sb.ToString();
            }

            /// <summary>
            /// Turns each '%' and the two hex digits after it back into one character.
            /// </summary>
            public static string ConvertFromAllowedString(string input)
            {
                // The capacity assumes each '%' and its two digits shrink to one character.
                StringBuilder sb = new StringBuilder(input.Length - input.Count(c => c=='%')*2);
                // -1 means copying characters through; 0 or 1 is the next digit slot to fill; 2
                // means both digits are held and waiting.
                Int32 conversionStateMachine = -1;
                char[] numericBuffer = new char[2];
                foreach (char c in input)
                {
                    if (conversionStateMachine >= 0)
                    {
                        // The held code is emitted only when the character after the two digits
                        // arrives, and that character then goes through the normal checks.
                        // Example: "a%3Ab" gives 'a', collects "3A", then on 'b' appends code
                        // 0x3A, which is ':', followed by 'b', giving "a:b".
                        if (conversionStateMachine == 2)
                        {
                            var converted = (char)Convert.ToInt32(new string(numericBuffer), 16);
                            sb.Append(converted);
                            conversionStateMachine = -1;
                        }
                        else
                        {
                            numericBuffer[conversionStateMachine++] = c;
                            continue;
                        }
                    }

                    if (c == '%')
                    {
                        conversionStateMachine = 0;
                        continue;
                    }

                    sb.Append(c);
                }

                return sb.ToString();
            }
        }
    }
}
