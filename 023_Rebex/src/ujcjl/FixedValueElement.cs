namespace ujcjl {
    abstract class FixedValueElement : futzt {
        /// <summary>
        /// Each subclass supplies the result through this property.
        /// </summary>
        public abstract izgkw Value { get; }

        public FixedValueElement(mrraa model, avojn formatting) : base(model, formatting) {
        }
        /// <summary>
        /// Returns Value unchanged, reading the property again on every call.
        /// </summary>
        public override izgkw dxthb() {
            return Value;
        }
    }
}
