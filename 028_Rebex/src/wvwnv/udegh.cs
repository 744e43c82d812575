/*
 * Contract with two int-returning calls over a buffer range, one of which also takes a data type,
 * an exit-code call that accepts null, and state getters.
 */
namespace wvwnv
{
	internal interface udegh
	{
		bool fmrzs
		{
			get;
		}

		int mmgqm
		{
			get;
		}

		int ulkao(byte[] buffer, int offset, int count);

		int wtuem(int dataType, byte[] buffer, int offset, int count);

		void jnahd();

		void tpiek(int? exitCode);

		void bcyvb();

		string trphk
		{
			get;
		}
	}
}
