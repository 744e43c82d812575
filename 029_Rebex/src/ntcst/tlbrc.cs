/*
 * An nbuvr buffer whose Dispose detaches its segment with ymwnw and, unless the segment reports
 * hyocr, returns that segment's array to the shared vdiki.ltgze pool.
 */
using Rebex;

namespace ntcst
{
	internal class tlbrc : nbuvr
	{
		public tlbrc()
		{
		}

		public tlbrc(byte[] buffer) : base(buffer)
		{
		}

		public tlbrc(byte[] buffer, int length) : base(buffer, length)
		{
		}

		public tlbrc(fdobv<byte> segment) : base(segment)
		{
		}

		public tlbrc wsvlx(fdobv<byte> segment)
		{
			base.zfrsl(segment);
			return this;
		}

		public override void Dispose()
		{
			fdobv<byte> segment = base.ymwnw();
			if (segment.hyocr)
				return;

			vdiki.ltgze.zcgtx(segment.qzphm);
		}
	}
}
