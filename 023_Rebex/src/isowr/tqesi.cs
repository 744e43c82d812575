/*
 * Abstract umhud subclass that answers oemqz with whatever its subclass's eupvk property returns.
 */
namespace isowr {

	internal abstract class tqesi : umhud {

		public abstract uaggm eupvk { get; }

		// constructor

		public tqesi(htudu owner, ieizg descriptor) : base(owner, descriptor) {
		}

		public override uaggm oemqz() {
			return eupvk;
		}
	}
}
