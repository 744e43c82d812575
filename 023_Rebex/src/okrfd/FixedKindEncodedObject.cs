namespace okrfd
{
    internal abstract class FixedKindEncodedObject : KindedEncodedObject
    {
        public abstract pocrc Kind
        {
            get;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedKindEncodedObject"/> class.
        /// </summary>
        /// <param name="header">The encoded header.</param>
        /// <param name="data">The encoded data.</param>
        public FixedKindEncodedObject(labkf header, ccwkx data)
            : base(header, data)
        {
        }

        /// <summary>
        /// Forwards to the abstract Kind property, so each subtype fixes its kind once and callers
        /// of GetKind see that value.
        /// </summary>
        public override pocrc GetKind()
        {
            return Kind;
        }
    }
}
