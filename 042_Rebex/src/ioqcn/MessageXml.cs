namespace ioqcn
{
	/// <summary>
	/// Represents the MessageXml element in Exchange.
	/// </summary>
	internal class MessageXml
	{
		/// <summary>
		/// Holds the raw XML text unparsed.
		/// </summary>
		public string Xml;
	}
}
