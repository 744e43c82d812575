using System.Xml;

using Rebex;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Net.Servers;

namespace huxpi
{
	/// <summary>
	/// Represents EWS instant message schema.
	/// </summary>
	/// <preliminary/>
	internal class InstantMessageSchema : dpfpc
	{
		public static InstantMessageSchema GetOrCreate(string value, string parentPath)
		{
			// Instances are shared per path: the key is parentPath, a slash, then value, so
			// ("Name", "Item") maps to "Item/Name".
			InstantMessageSchema reference = edrcp.muzog<InstantMessageSchema>(parentPath + "/" + value);
			if (reference == null)
			{
				reference = new InstantMessageSchema(value, parentPath);
				edrcp.jijwq(reference);
			}
			return reference;
		}

		public InstantMessageSchema(string value, string parentPath) : base(value, parentPath)
		{
		}

		/// <summary>
		///     <para>Saves this instant message information to XmlWriter.</para>
		/// </summary>
		/// <param name="writer">The XmlWriter to write to.</param>
		/// <param name="message">The message which context is used to determine which items should be saved.</param>
		public void Save(XmlWriter writer, mxgem message)
		{
			// Both checks test ykwbb, so the element is either opened and closed together or
			// skipped entirely.
			if (this.ykwbb != null)
				writer.WriteStartElement(wuoiw.svnxj(this.ewdhn), this.ykwbb, this.ewdhn);


			if (this.ykwbb != null)
				writer.WriteEndElement();
		}
	}
}
