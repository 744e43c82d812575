namespace wvwnv
{
	/// <summary>
	/// Byte-level read and write contract with offset and count arguments.
	/// </summary>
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

		int ulkao(byte[] p0, int p1, int p2);

		int wtuem(int p0, byte[] p1, int p2, int p3);

		void jnahd();

		void tpiek(int? p0);

		void bcyvb();

		string trphk
		{
			get;
		}
	}
}
