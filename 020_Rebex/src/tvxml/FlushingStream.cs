using System.IO;

namespace tvxml
{
	internal sealed class FlushingStream : jazfk
	{
		public FlushingStream(Stream stream) : base(stream, true)
		{
		}
		protected override void iqjel()
		{
			Stream inner = this.vwxby();
			if (inner != null)
			{
				inner.Flush();
			}
			base.iqjel();
		}
	}
}
