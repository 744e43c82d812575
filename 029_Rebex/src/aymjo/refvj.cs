namespace aymjo
{
	/// <summary>
	/// Serializer for <c>KeyUpdate</c> message type.
	/// </summary>
	/// <seealso cref="mrldr"/>
	internal class refvj : kshel<mrldr>
	{
		/// <summary>
		/// Serializes the message to binary format.
		/// </summary>
		/// <param name="p0">Binary stream.</param>
		/// <param name="p1">Message to serialize.</param>
		protected override void ovxqt(ngmaz p0, mrldr p1)
		{
			// The body is a single byte holding the update request value.
			p0.csrcd((byte)p1.kluke);
		}
	}
}
