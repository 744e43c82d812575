using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
namespace egnmi
{
	/// <summary>
	/// XML serializer of the FindContactsefChoice entity.
	/// </summary>
	internal class FindContactsefChoiceWriter : jmdco
	{
		/// <summary>
		/// Creates the XML entity writer.
		/// </summary>
		public static FindContactsefChoiceWriter Create(string entitySet, string xmlns)
		{
			// Cached under xmlns + "/" + entitySet; only a missing pair creates and registers a
			// new writer.
			FindContactsefChoiceWriter elem = hjmdz.rpvya<FindContactsefChoiceWriter>(xmlns + "/" + entitySet);
			if (elem == null)
			{
				elem = new FindContactsefChoiceWriter(entitySet, xmlns);
				hjmdz.vejmt(elem);
			}
			return elem;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FindContactsefChoiceWriter"/> class.
		/// </summary>
		public FindContactsefChoiceWriter(string entitySet, string xmlns)
			: base(entitySet, xmlns)
		{
		}
		/// <summary>
		/// Serializes the specified item.
		/// </summary>
		public void Serialize(XmlWriter w, oxguo _item)
		{
			if (qxrnk != null)
			{
				w.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);
			}
			// MaxEntriesReturned is written only when qjhvz is set.
			if (_item.qjhvz)
			{
				swkab.cembs(w, _item.yqebi, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", eeunf.rubnb);
			}
			// Must mirror the start check so tags stay balanced.
			if (qxrnk != null)
			{
				w.WriteEndElement();
			}
		}
	}
}
