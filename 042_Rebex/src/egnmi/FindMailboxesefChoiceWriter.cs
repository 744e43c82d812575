using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
namespace egnmi
{
	/// <summary>
	/// XML serializer of the FindMailboxesefChoice entity.
	/// </summary>
	internal class FindMailboxesefChoiceWriter : jmdco
	{
		/// <summary>
		/// Creates the XML entity writer.
		/// </summary>
		public static FindMailboxesefChoiceWriter Create(string entitySet, string xmlns)
		{
			// Cached under xmlns + "/" + entitySet; a new writer is built and registered only when
			// none is found.
			FindMailboxesefChoiceWriter elem = hjmdz.rpvya<FindMailboxesefChoiceWriter>(xmlns + "/" + entitySet);
			if (elem == null)
			{
				elem = new FindMailboxesefChoiceWriter(entitySet, xmlns);
				hjmdz.vejmt(elem);
			}
			return elem;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FindMailboxesefChoiceWriter"/> class.
		/// </summary>
		public FindMailboxesefChoiceWriter(string entitySet, string xmlns)
			: base(entitySet, xmlns)
		{
		}
		/// <summary>
		/// Serializes the specified item.
		/// </summary>
		public void Serialize(XmlWriter w, twjzk _item)
		{
			// Writes at most an empty element; with qxrnk null, nothing is written.
			if (qxrnk != null)
			{
				w.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);
			}
			if (qxrnk != null)
			{
				w.WriteEndElement();
			}
		}
	}
}
