/*
 * Declares a public contract read or written through array, offset and count triples, with wfrnm
 * taking a position first; ycvwz extends it.
 */
namespace lwble {
	public interface lwuvk {
		bool rrtun { get; }

		int wlgce { get; }

		int oxzzo(byte[] data, int index, int amt);

		int wfrnm(int pos, byte[] data, int off, int count);

		void ikujz();

		/// <summary>
		/// Takes a nullable int, so null is a valid argument separate from every number.
		/// </summary>
		void nozim(int? amt);

		string wjfmk { get; }

		void jkowc();
	}
}
