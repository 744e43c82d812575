namespace gxmkg
{
	/// <summary>
	/// Counters that add up across operations.
	/// </summary>
	public class bleqz
	{
		private int bdqvr;
		private long tqinj;
		private long jnvhj;

		public int jcqgg
		{
			get { return bdqvr; }
			internal set { bdqvr = value; }
		}

		public long eprmy
		{
			get { return tqinj; }
			internal set { tqinj = value; }
		}

		public long iixbs
		{
			get { return jnvhj; }
			internal set { jnvhj = value; }
		}

		/// <summary>
		/// Adds another result into this one so totals can be combined.
		/// </summary>
		internal void copwz(bleqz other)
		{
			bdqvr += other.jcqgg;
			tqinj += other.eprmy;
			jnvhj += other.iixbs;
		}
	}
}
