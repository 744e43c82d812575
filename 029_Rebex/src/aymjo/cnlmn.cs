namespace aymjo
{
	/// <summary>
	/// Serializer for the <c>ClientHello</c> message.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This serializer is able to serialize also extension messages.
	/// </para>
	/// </remarks>
	/// <seealso cref="rtmir"/>
	internal class cnlmn : kshel<rtmir>
	{
		/// <summary>
		/// Serializes the message <c>p1</c> to the binary format and store it into the stream <c>p0</c>. 
		/// </summary>
		/// <param name="p0">The output binary stream.</param>
		/// <param name="p1">The message to be serialized.</param>
		protected override void ovxqt(ngmaz p0, rtmir p1)
		{
			p0.dyshc(p1.ocvwd);
			p0.dyshc(p1.clmov);
			// Each variable field is written as a length prefix and then its bytes: one byte for
			// the first, two bytes for the second, then the extension block.
			p0.csrcd((byte)p1.fulkb.tcgck);
			mtfyi.bltxh(p0, p1.fulkb);
			p0.xdetw((ushort)p1.xjdew.tcgck);
			mtfyi.bltxh(p0, p1.xjdew);
			ojduz(p0, p1);
		}
	}
}
