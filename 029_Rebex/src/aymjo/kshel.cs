/*
 * Base for per-type handshake serializers. nlwlp accepts only instances whose runtime type is
 * exactly T, opens a stream from bzdty.mmsie, writes the header through viwtw, then writes the
 * body through the subclass's ovxqt, and returns the stream's slvyq result. ojduz is the helper
 * subclasses call to append a length-prefixed extension block.
 */
namespace aymjo
{
	/// <summary>
	/// The base class for handshake messages serializers.
	/// </summary>
	/// <typeparam name="T">A concrete handshake message type.</typeparam>
	internal abstract class kshel<T> : lshyp
		where T : devum
	{
		public lpinh<byte> nlwlp(devum p0)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException("obj");
			}
			// The match is exact, so instances of a class derived from T are rejected as well.
			if (p0.GetType() != typeof(T))
			{
				throw new System.ArgumentException("obj");
			}
			using (ngmaz stream = bzdty.mmsie.scvja())
			{
				viwtw(stream, p0.wborn);
				this.ovxqt(stream, (T)((object)p0));
				return stream.slvyq();
			}
		}

		protected abstract void ovxqt(ngmaz p0, T p1);

		protected virtual void viwtw(ngmaz p0, wxlnz p1)
		{
			p0.csrcd((byte)p1.fdapw);
			mtfyi.vlpde(p0, p1.zepmw);
		}

		protected virtual void ojduz(ngmaz p0, jlcqf p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException("packetStream");
			}
			if (p1 == null)
			{
				throw new System.ArgumentNullException("extensionsOwner");
			}
			int length = p1.fiekb();
			p0.xdetw((ushort)length);
			foreach (ohzsi extension in p1.rspba)
			{
				extension.ymcvn(p0);
			}
		}
	}
}
