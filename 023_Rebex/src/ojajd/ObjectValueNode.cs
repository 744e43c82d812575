namespace ojajd
{
    internal abstract class ObjectValueNode : goqqq
    {
        public abstract rbpio Value { get; }

        public ObjectValueNode(otzxx owner, tufbe context)
            : base(owner, context) { }

        /// <summary>
        /// Overrides the base method to return Value unchanged, so each subclass supplies its
        /// result only through that property.
        /// </summary>
        public override rbpio iamhn()
        {
            return Value;
        }
    }
}
