/*
 * Abstract hbksw base whose rccpp simply returns the subclass's sqjei.
 */
namespace kweew {
	internal abstract class gkqjb : hbksw {

		public abstract pwutj sqjei { get; }

		public gkqjb(oomjj owner, tavkz context) : base(owner, context) { }

		public override pwutj rccpp() {
			return sqjei;
		}
	}

}
