namespace aymjo
{
	/// <summary>
	/// Represents a <c>ServerHello</c> message serializer.
	/// </summary>
	internal class mgxuq : kshel<tbvdl>
	{
		/// <summary>
		/// Serializes the message <c>p1</c> to the binary format and store it into the stream <c>p0</c>. 
		/// </summary>
		/// <param name="p0">The output binary stream.</param>
		/// <param name="p1">The message to be serialized.</param>
		protected override void ovxqt(ngmaz p0, tbvdl p1)
		{
			// Fields are written in wire order. The two-byte value comes first, and the extension
			// block comes last.
			p0.xdetw((ushort)p1.tbvit);
			mtfyi.bltxh(p0, p1.wvagd);
			p0.csrcd((byte)p1.azqhp.tcgck);
			mtfyi.bltxh(p0, p1.azqhp);
			p0.xdetw(p1.epkcj);
			p0.csrcd(p1.buhym);
			ojduz(p0, p1);
		}
	}
}
