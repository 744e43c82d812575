/*
 * Abstract bfrmk subtype whose subclasses must each build a vazjg through nbypf.
 */
namespace ymnzg {
	abstract class mlney: bfrmk {
		public abstract vazjg nbypf();

		/// <summary>
		/// Forwards model and formatting directly to the bfrmk constructor.
		/// </summary>
		public mlney(lrody model, gogst formatting): base(model, formatting) {
		}
	}
}
