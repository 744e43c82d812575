/*
 * Subclasses supply only the abstract Value getter, and GetValue simply returns it.
 */
namespace mizgg {
	internal abstract class PropertyValueProvider : ValueProviderBase {
		public abstract tluvx Value {
			get;
		}
		public PropertyValueProvider(klkaj owner, crxux context) : base(owner, context) {
		}
		public override tluvx GetValue() {
			return Value;
		}
	}
}
