namespace oqizh {
    internal abstract class ElementBase : herhl {
        /// <summary>
        /// Each concrete subclass decides how its nkenk result is built.
        /// </summary>
        public abstract nkenk CreateResult();
        /// <summary>
        /// Passes owner and context unchanged to the herhl constructor.
        /// </summary>
        public ElementBase(wpxcu owner, gknzx context) : base(owner, context) {
        }
    }
}
