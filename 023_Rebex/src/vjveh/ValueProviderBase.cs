/*
 * Lets subclasses supply an ipqng through Value; tpzhp simply returns that property's current
 * result.
 */
namespace vjveh {
	internal abstract class ValueProviderBase : ecsbc {
		public abstract ipqng Value { get; }

		public ValueProviderBase(mybtz context, bbzco options) : base(context, options) {
		}
		public override ipqng tpzhp() {
			return Value;
		}
	}
}
