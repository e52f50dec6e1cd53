/*
 * Tests a plate RFID tag reader. With the front reader, Execute reads the tag until a read returns
 * data, reads it again, and fails unless both reads match byte for byte. With any other reader, it
 * runs a write test twice: read the tag, invert its TC status and plate status bytes, write the
 * result, read it back, and check that the read-back equals the inverted original. Every tag
 * access goes through Dna2DLib.Utils on the Dna2 client, and any failed check throws
 * StepFailedException. The factory and prototype hold the reader choice and the simulation flag,
 * persisted as XML.
 */
#region Using Directives

using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

#endregion

namespace Dna2Components.Instrument
{
    public class PlateRfidTagReadStep : IStep
    {
        #region Constants

        public const string StepDescription = "Intrument - Plate Tag RFID Read/Write";

        #endregion

        #region Attributes

        private Dna2 _dna2;
        private bool _simulation;
        private Dna2DLib.PlateTagReader_e _reader;
        /// <summary>
        /// Caps the retry loops at 10 reads, each preceded by a 1 s sleep, so there is up to about
        /// 10 s of waiting before giving up.
        /// </summary>
        private readonly int _rfid_max_reads = 10;

        #endregion

        #region Constructor

        public PlateRfidTagReadStep(Dna2 dna2, Dna2DLib.PlateTagReader_e reader, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _reader = reader;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Awaits each test in turn, so an exception from one test ends the step without running
        /// what follows.
        /// </summary>
        public async Task Execute()
        {
            if (_reader == PlateTagReader_e.Front)  //Only valid for Front Reader Test
            {
                await FrontRfidReadsTest();
            }
            else   // For both Readers
            {
                    await ExecuteInvertionTest();
                    // The second pass reads the already inverted tag and inverts the two status
                    // bytes again, so once both passes succeed those bytes are back at their
                    // values from before the first pass.
                    await ExecuteInvertionTest(); 
            }
        }

        public async Task ExecuteInvertionTest()
        {
            //read 'til we get a good read

            int NumReadsAttempted = 0;

            List<byte> tag_data = new List<byte>();

            // An empty list counts as a failed read; the loop stops at the first non-empty result
            // or after _rfid_max_reads attempts.
            while ((tag_data.Count == 0) && (NumReadsAttempted < _rfid_max_reads))
            {
                // Blocks the calling thread for 1 s before every attempt, including the first.
                Thread.Sleep(1000);
                NumReadsAttempted++;
                tag_data = await Dna2DLib.Utils.PlateTagRfidRead(_dna2.Client, StepDescription, _reader);
            }

            if (tag_data.Count == 0)  //didn't ever get a good read
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Plate RFID Tag read FAILED.");
            }

            //invert the tag data so we can verify that the write works

            List<byte> inverted_tag_data = InvertDataForTest(tag_data);

            //write the data

            byte ret = await Dna2DLib.Utils.PlateTagRfidWrite(_dna2.Client, StepDescription, inverted_tag_data, _reader);
            if (ret != 0)   //this is redundant with the error returned from the RPC call
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Error received for plate tag update.");
            }

            // read back the data

            Thread.Sleep(1000);
            // The read-back must also be non-empty before the inversion check; this single read is
            // not retried.
            List<byte> after_tag_data = await Dna2DLib.Utils.PlateTagRfidRead(_dna2.Client, StepDescription, _reader);
            if (after_tag_data.Count == 0)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Plate RFID Tag second read FAILED.");
            }

            // Fails when the tag did not take the write, for example when TCStatus still reads
            // 0x0F instead of the expected 0xF0.
            if (!IsPlateDataInverted(tag_data, after_tag_data))
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Plate RFID Tag write verification FAILED.");
            }
        }

        /// <summary>
        /// Checks read consistency only; nothing is written to the tag.
        /// </summary>
        public async Task FrontRfidReadsTest()
        {
            //read 'til we get a good read

            int NumReadsAttempted = 0;

            List<byte> tag_data = new List<byte>();

            while ((tag_data.Count == 0) && (NumReadsAttempted < _rfid_max_reads))
            {
                Thread.Sleep(1000);
                NumReadsAttempted++;
                tag_data = await Dna2DLib.Utils.PlateTagRfidRead(_dna2.Client, StepDescription, _reader);
            }

            if (tag_data.Count == 0)  //didn't ever get a good read
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Plate RFID Tag read FAILED.");
            }

            Thread.Sleep(200);   // be nice to the reader
            // This second read has no retries, so an empty result fails at once.
            List<byte> after_tag_data = await Dna2DLib.Utils.PlateTagRfidRead(_dna2.Client, StepDescription, _reader);
            if (after_tag_data.Count == 0)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Plate RFID Tag second read FAILED.");
            }
            bool ReadsMatch = true;
            // Differing lengths fail before the loop, which also keeps the index within
            // after_tag_data; for example, 12 bytes against 13 fails without comparing any byte.
            if (tag_data.Count != after_tag_data.Count) ReadsMatch = false;
            // Stops at the first differing byte, because the loop condition also tests ReadsMatch.
            for (int i = 0; (i < tag_data.Count && ReadsMatch); i++)
            {
                if (tag_data[i] != after_tag_data[i]) ReadsMatch = false;
            }
            if (!ReadsMatch)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Front RFID reads do not match.");
            }
        }

        /// <summary>
        /// Parses the read-back bytes through PlateRfidTag and turns them back into a byte list
        /// with ListToWrite, so both sides have the form InvertDataForTest produces before they are
        /// compared.
        /// </summary>
        private bool IsPlateDataInverted(List<byte> original, List<byte> written)
        {
            List<byte> original_inverted = InvertDataForTest(original);

            PlateRfidTag test = new PlateRfidTag();
            test.AssignData(written);
            PlateRfidTagData test_data = test.ReturnData();
            List<byte> read_data = test_data.ListToWrite();

            bool invert_verified = true;
            // SequenceEqual requires equal lengths and equal bytes in the same order.
            if (!original_inverted.SequenceEqual(read_data)) invert_verified = false;

            return (invert_verified);
        }

        /// <summary>
        /// Only TCStatus and PlateStatus are changed; the other fields are just passed through the
        /// parse and the ListToWrite round trip.
        /// </summary>
        private List<byte> InvertDataForTest(List<byte> pdata)
        {
            PlateRfidTag RfidData = new PlateRfidTag();
            RfidData.AssignData(pdata);
            PlateRfidTagData PlateData = RfidData.ReturnData();                       //convert to the parts

            // ~ works on int, so the cast keeps the low 8 bits: TCStatus 0x0F becomes 0xFFFFFFF0
            // and then 0xF0.
            PlateData.TCStatus = (byte)~(PlateData.TCStatus);               //invert the data that we want to test
            PlateData.PlateStatus = (byte)~(PlateData.PlateStatus);

            List<byte> inverted_tag_data = new List<byte>();                //convert back to binary
            inverted_tag_data = PlateData.ListToWrite();
            return inverted_tag_data;
        }

        private void ParseTagParams(List<byte> pdata, string[] plateParams)
        {
            PlateRfidTag test = new PlateRfidTag();
            test.AssignData(pdata);
            PlateRfidTagData data = new PlateRfidTagData();
            data = test.ReturnData();

            plateParams[0] = "";
            for (int i = 0; i < data.UuidSize; i++)
            {
                plateParams[0] = plateParams[0] + data.UuidData[i].ToString("X2").ToUpper();
            }
            plateParams[1] = System.Text.Encoding.UTF8.GetString(data.Barcode).TrimEnd('\0');
            plateParams[2] = System.Text.Encoding.UTF8.GetString(data.LotNumber).TrimEnd('\0');
            plateParams[3] = System.Text.Encoding.UTF8.GetString(data.ExpirationDate).Trim('\0');
            plateParams[4] = data.VersionNumber.ToString("G");
            plateParams[5] = data.NumOdDG16s.ToString("G");
            plateParams[6] = data.Insert.ToString("G");
            plateParams[7] = System.Text.Encoding.UTF8.GetString(data.DGSTatus).Trim('\0');
            plateParams[8] = data.TCStatus.ToString("G");
            plateParams[9] = System.Text.Encoding.UTF8.GetString(data.Wellstatus).Trim('\0');
            plateParams[10] = data.PlateStatus.ToString("G");
        }

        #endregion
    }

    public class PlateRfidTagReadStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description
        {
            get { return PlateRfidTagReadStep.StepDescription; }
        }

        internal PlateRfidTagReadStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new PlateRfidTagReadStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(PlateRfidTagReadStepPrototype));
            var prototype =
              serializer.Deserialize(dataStream) as PlateRfidTagReadStepPrototype;
            // The Dna2 link is not part of the XML and is restored from the factory after
            // deserializing.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class PlateRfidTagReadStepPrototype : IStepPrototype
        {
            #region Resources

            private const string ResourceTagData = "TagData";

            #endregion

            #region Attributes

            [NonSerialized]
            private Dna2 _dna2;

            private bool _simulation;
            private Dna2DLib.PlateTagReader_e _rdr;

            #endregion

            #region Properties

            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation"), StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation { get => _simulation; set => _simulation = value; }

            [DisplayName("RFID Tag Reader")]
            public Dna2DLib.PlateTagReader_e RfidReader { get => _rdr; set => _rdr = value; }

            #endregion

            #region Methods

            public override string ToString()
            {
                return PlateRfidTagReadStep.StepDescription;
            }

            public PlateRfidTagReadStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer uses this constructor. Front is the default, so a new step runs the
            /// read-compare test without writing, unless the XML supplies another RfidReader value.
            /// </summary>
            public PlateRfidTagReadStepPrototype()
            {
                RfidReader = Dna2DLib.PlateTagReader_e.Front;
            }

            /// <summary>
            /// Declares no outputs; the step reports only by succeeding or throwing.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                PlateRfidTagReadStep step = new PlateRfidTagReadStep(_dna2, RfidReader, Simulation);



                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(PlateRfidTagReadStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
