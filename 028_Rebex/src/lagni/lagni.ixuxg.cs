/*
 * Output sink with two format-string writers, two object writers and pnmjh.
 */
namespace lagni
{
	internal interface ixuxg
	{
		void zztzh(string format, params object[] args);

		void uuniz(string format, params object[] args);

		void vzfwz(object value);

		void brkhn(object value);

		void pnmjh();
	}
}
