namespace dgzmg
{
    internal abstract class TypedMessage: vfmqt
    {
        /// <summary>
        /// Gets the type of the message.
        /// </summary>
        public abstract hpyas MessageType { get; }

        /// <summary>
        /// Creates the new <see cref="TypedMessage"/> instance.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="settings">Settings.</param>
        public TypedMessage(nqmib message, llvzr settings)
            : base(message, settings)
        {
        }

        /// <summary>
        /// Answers the inherited query with MessageType, so each concrete message only needs to
        /// declare its type.
        /// </summary>
        public override hpyas gwqap()
        {
            return MessageType;
        }
    }
}
