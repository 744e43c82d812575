namespace grcdc
{
	/// <summary>
	/// Payload with a name and raw data.
	/// </summary>
	internal class ExtendedPayload : ResponsePayload
	{
		private readonly string name;

		private readonly byte[] data;

		public ExtendedPayload(string name, byte[] data)
			: base(jsahf.otqru)
		{
			this.name = name;
			this.data = data;
		}

		public override void Write(zrlhz writer)
		{
			// The name is written before the data, and the order must match what the peer expects.
			writer.ftdnt(name);
			writer.zhdlo(data);
		}
	}
}
