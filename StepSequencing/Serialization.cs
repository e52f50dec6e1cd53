namespace StepSequencing
{
    /// <summary>
    /// Codes of the ".stp" sequence stream: the format code that opens the "Main" entry, the user
    /// codes that follow the version (all of one length, the reader takes EngUserCode.Length
    /// characters), and the record tags the Serializer writes.
    /// </summary>
    internal static class Serialization
    {
        public static readonly char[] FormatCode = "STPSEQ".ToCharArray();

        public static readonly char[] EngUserCode = "ENG".ToCharArray();
        public static readonly char[] ManUserCode = "MAN".ToCharArray();
        public static readonly char[] SvcUserCode = "SVC".ToCharArray();

        public enum CommandCode
        {
            Return = 0,
            NewSet = 1,
            NewContext = 2,
            NewStep = 3,
            InputMappings = 4
        }
    }
}
