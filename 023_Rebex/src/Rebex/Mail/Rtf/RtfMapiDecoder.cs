namespace Rebex.Mail.Rtf
{
    // Tag that can be assembled back into its encoded form
    internal abstract class RtfMapiDecoderTag: RtfMapiTag
    {
        /// <summary>
        /// Rebuilds this tag's encoded form.
        /// </summary>
        public abstract RtfMapi AssembleTag();

        // ctor
        public RtfMapiDecoderTag(RtfBody source, RtfTagPosition position)
        : base(source, position)
        {
        }
    }

    // Tag that is assembled from its abbreviation
    internal abstract class RtfAbbreviatedTag: RtfMapiDecoderTag
    {
        /// <summary>
        /// Fixed form this tag is rebuilt from.
        /// </summary>
        public abstract RtfMapi Abbreviation
        {
            get;
        }

        // ctor
        public RtfAbbreviatedTag(RtfBody source, RtfTagPosition position)
        : base(source, position)
        {
        }

        /// <summary>
        /// Abbreviated tags always assemble to their abbreviation, with nothing taken from the
        /// source.
        /// </summary>
        public override RtfMapi AssembleTag()
        {
            return Abbreviation;
        }
    }
}
