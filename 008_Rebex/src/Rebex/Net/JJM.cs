/*
 * Carries per-operation state for progress reports: an id drawn from a shared counter, a flag, the
 * caller's object and a PT value, each exposed as a plain property, with L able to overwrite the
 * id.
 */
namespace Rebex.Net
{
	internal class JJM
	{
		private Rebex.Utils.PT tracker;
		private bool flag;
		private readonly object extProgress;
		private int id;
		private static int lastId;

		public JJM(object extProgress)
		{
			// Interlocked keeps ids distinct across threads, and the first instance gets 1.
			this.id = System.Threading.Interlocked.Increment(ref JJM.lastId);
			this.extProgress = extProgress;
		}

		public int L
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public bool O
		{
			get
			{
				return this.flag;
			}
			set
			{
				this.flag = value;
			}
		}

		public object D
		{
			get
			{
				return this.extProgress;
			}
		}

		public Rebex.Utils.PT C
		{
			get
			{
				return this.tracker;
			}
			set
			{
				this.tracker = value;
			}
		}
	}
}
