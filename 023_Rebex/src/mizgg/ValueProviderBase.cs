/*
 * Abstract base requiring GetValue to return a tluvx; the constructor forwards both arguments to
 * jjjfq.
 */
namespace mizgg {
	internal abstract class ValueProviderBase : jjjfq {
		public abstract tluvx GetValue();
		public ValueProviderBase(klkaj owner, crxux context) : base(owner, context) {
		}
	}
}
