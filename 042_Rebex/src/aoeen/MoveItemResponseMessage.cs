namespace aoeen
{
	using System.Xml;
	using Rebex.Mime;
	using Rebex.Mime.Headers;
	using Rebex.Net;
	using Rebex;

	internal class MoveItemResponseMessage : aopuy
	{
		/// <summary>
		/// Gets the registered instance for the specified <paramref name="element"/> and namespace, creating and registering a new one when none exists.
		/// </summary>
		public static new MoveItemResponseMessage GetOrCreate(string element, string ns)
		{
			// The lookup key joins namespace and element with a slash, so each pair maps to one
			// shared instance.
			MoveItemResponseMessage messageType = vodre.shmiv<MoveItemResponseMessage>(ns + "/" + element);
			if (messageType == null)
			{
				messageType = new MoveItemResponseMessage(element, ns);
				// Registering here lets later calls with the same pair return this instance.
				vodre.fiqxt(messageType);
			}
			return messageType;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MoveItemResponseMessage"/> class for the specified <paramref name="element"/> and namespace.
		/// </summary>
		public MoveItemResponseMessage(string element, string ns)
			: base(element, ns)
		{
		}

		/// <summary>
		/// Writes the current <see cref="MoveItemResponseMessage"/> instance as XML to the specified XmlWriter. 
		/// </summary>
		public void WriteTo(XmlWriter writer, ivrba version)
		{
			// Start and end use the same null check, so the element is either written whole and
			// empty or skipped.
			if (mfpqy != null) { writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf); }
			if (mfpqy != null) { writer.WriteEndElement(); }
		}
	}
}
