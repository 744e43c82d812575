namespace ojknl
{
    internal abstract class MessageNodeBase : lwrtv
    {
        /// <summary>
        /// Gets message info top-level node based on the actual type of the message. Value is not null.
        /// </summary>
        public abstract qnsqq MessageInfoNode
        {
            get;
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public MessageNodeBase(wedqe p0, lapkr p1) : base(p0, p1)
        {
        }

        /// <summary>
        /// Gets message info top-level node based on the actual type of the message. Value is not null.
        /// </summary>
        public override qnsqq mxhcd()
        {
            // Routes the inherited accessor to the subclass's own node, so callers need not know
            // the concrete message kind.
            return MessageInfoNode;
        }
    }
}
