/*
 * Contract with three parameterless actions and jpctl, which takes a jqsat provider.
 */
namespace swhhl {
	interface pixos {
		void csrsx();
		void pazbh();
		void jpctl(jqsat provider);
		void muvwx();
	}
}
