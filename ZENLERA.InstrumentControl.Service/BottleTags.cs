/*
 * Converts an Instrument.BottleTags snapshot into a serializable form holding presence and
 * misplacement flags and one tag object per bottle position. Positions D1, D2, W1 and W2 become
 * DRBottleTag, which adds NowWasteReservoir, while P1, P2, E1 and E2 become plain BottleTag. Each
 * source tag is wrapped in an adapter that exposes the interface the tag constructor copies from.
 * A position whose source tag is null stays null here.
 */
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    [DataContract]
    public class BottleTags
    {
        /// <summary>
        /// bottleTags must not be null: CopyFrom reads its members without a check, so a null
        /// argument raises NullReferenceException from the constructor.
        /// </summary>
        public BottleTags(Instrument.BottleTags bottleTags)
        {
            CopyFrom(bottleTags);
        }

        /// <summary>
        /// Flags are copied straight from the source; nothing here ties a presence flag to whether
        /// the matching tag object is null.
        /// </summary>
        [DataMember]
        public bool IsP1Present { get; set; }

        [DataMember]
        public bool IsP2Present { get; set; }

        [DataMember]
        public bool IsE1Present { get; set; }

        [DataMember]
        public bool IsE2Present { get; set; }

        [DataMember]
        public bool IsD1Present { get; set; }

        [DataMember]
        public bool IsD2Present { get; set; }

        [DataMember]
        public bool IsW1Present { get; set; }

        [DataMember]
        public bool IsW2Present { get; set; }

        [DataMember]
        public bool IsP1Misplaced { get; set; }

        [DataMember]
        public bool IsP2Misplaced { get; set; }

        [DataMember]
        public bool IsE1Misplaced { get; set; }

        [DataMember]
        public bool IsE2Misplaced { get; set; }

        [DataMember]
        public bool IsD1Misplaced { get; set; }

        [DataMember]
        public bool IsD2Misplaced { get; set; }

        [DataMember]
        public bool IsW1Misplaced { get; set; }

        [DataMember]
        public bool IsW2Misplaced { get; set; }

        /// <summary>
        /// Null when the source has no D1 tag; otherwise a full copy taken at construction.
        /// </summary>
        [DataMember]
        public DRBottleTag D1 { get; private set; }

        [DataMember]
        public DRBottleTag D2 { get; private set; }
        
        [DataMember]
        public BottleTag E1 { get; private set; }

        [DataMember]
        public BottleTag E2 { get; private set; }

        [DataMember]
        public BottleTag P1 { get; private set; }

        [DataMember]
        public BottleTag P2 { get; private set; }

        [DataMember]
        public DRBottleTag W1 { get; private set; }

        [DataMember]
        public DRBottleTag W2 { get; private set; }

        /// <summary>
        /// Copies the sixteen flags first, then builds each tag object from its source position.
        /// </summary>
        private void CopyFrom(Instrument.BottleTags bottleTags)
        {
            IsD1Present = bottleTags.IsD1Present;
            IsD2Present = bottleTags.IsD2Present;
            IsE1Present = bottleTags.IsE1Present;
            IsE2Present = bottleTags.IsE2Present;
            IsP1Present = bottleTags.IsP1Present;
            IsP2Present = bottleTags.IsP2Present;
            IsW1Present = bottleTags.IsW1Present;
            IsW2Present = bottleTags.IsW2Present;
            IsP1Misplaced = bottleTags.IsP1Misplaced;
            IsP2Misplaced = bottleTags.IsP2Misplaced;
            IsE1Misplaced = bottleTags.IsE1Misplaced;
            IsE2Misplaced = bottleTags.IsE2Misplaced;
            IsD1Misplaced = bottleTags.IsD1Misplaced;
            IsD2Misplaced = bottleTags.IsD2Misplaced;
            IsW1Misplaced = bottleTags.IsW1Misplaced;
            IsW2Misplaced = bottleTags.IsW2Misplaced;

            // For each DR position, the source tag is wrapped in DRBottleTagAdapter, which the
            // DRBottleTag constructor accepts as IDRBottleTag, and then copied. The local is
            // reused for all four DR positions.
            IDRBottleTag drBottleTag = bottleTags.D1 != null ? new DRBottleTagAdapter(bottleTags.D1) : null;
            D1 = drBottleTag != null ? new DRBottleTag(drBottleTag) : null;

            drBottleTag = bottleTags.D2 != null ? new DRBottleTagAdapter(bottleTags.D2) : null;
            D2 = drBottleTag != null ? new DRBottleTag(drBottleTag) : null;

            drBottleTag = bottleTags.W1 != null ? new DRBottleTagAdapter(bottleTags.W1) : null;
            W1 = drBottleTag != null ? new DRBottleTag(drBottleTag) : null;

            drBottleTag = bottleTags.W2 != null ? new DRBottleTagAdapter(bottleTags.W2) : null;
            W2 = drBottleTag != null ? new DRBottleTag(drBottleTag) : null;

            // Plain positions use BottleTagAdapter and BottleTag the same way, with a second
            // reused local typed as IBottleTag.
            IBottleTag bottleTag = bottleTags.P1 != null ? new BottleTagAdapter(bottleTags.P1) : null;
            P1 = bottleTag != null ? new BottleTag(bottleTag) : null;

            bottleTag = bottleTags.P2 != null ? new BottleTagAdapter(bottleTags.P2) : null;
            P2 = bottleTag != null ? new BottleTag(bottleTag) : null;

            bottleTag = bottleTags.E1 != null ? new BottleTagAdapter(bottleTags.E1) : null;
            E1 = bottleTag != null ? new BottleTag(bottleTag) : null;

            bottleTag = bottleTags.E2 != null ? new BottleTagAdapter(bottleTags.E2) : null;
            E2 = bottleTag != null ? new BottleTag(bottleTag) : null;
        }
    }
}
