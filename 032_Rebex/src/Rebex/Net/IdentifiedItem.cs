/*
 * Pairs an object with a sequential id from a static counter that Interlocked increments, so the
 * first instance gets 1, plus a settable tag.
 */
namespace Rebex.Net
{
	internal class IdentifiedItem
	{
		private static int instanceCounter;
		private Utils.PX tag;
		private readonly object item;
		private int id;

		public IdentifiedItem(object item)
		{
			id = System.Threading.Interlocked.Increment(ref instanceCounter);
			this.item = item;
		}

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				// The setter can replace the generated id, so ids are not guaranteed unique.
				id = value;
			}
		}

		public object Item
		{
			get
			{
				return item;
			}
		}

		public Utils.PX Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}
	}
}
