/*
 * Interface whose bjgxb and vndnr take a format string with arguments, while aifmp and qbqkp take
 * a single object.
 */
namespace grcdc
{
	internal interface sxjil
	{
		void bjgxb(string format, params object[] args);

		void vndnr(string format, params object[] args);

		void aifmp(object message);

		void qbqkp(object message);

		void lmjbp();
	}
}
