/*
 * Writes one sort field as EWS XML: Create returns an instance keyed by namespace and name, and
 * Serialize chooses the field writer matching the exact runtime type of the result's Field,
 * emitting IndexedFieldURI, ExtendedFieldURI or FieldURI in the types namespace.
 */
using System.Xml;

namespace Rebex.Mail.Ews
{
	#pragma warning disable 1591

	internal class EwsSortResults : EwsClass
	{
		private EwsIndexedFieldURIWriter indexedFieldURI;
		private EwsExtendedFieldURIWriter extendedFieldURI;
		private EwsFieldURIWriter fieldURI;

		public static EwsSortResults Create(string name, string ns)
		{
			EwsSortResults n = CreatePoolItem<EwsSortResults>(ns + "/" + name);
			if (n == null)
			{
				n = new EwsSortResults(name, ns);
				FinishCreatePoolItem(n);
			}
			return n;
		}


		public EwsSortResults(string name, string ns)
			: base(name, ns)
		{
		}

		public void Serialize(XmlWriter writer, EwsSortResult sortResult)
		{
			if (Name != null)
				writer.WriteStartElement(EwsNamespaceHelper.GetPrefix(Namespace), Name, Namespace);

			if (sortResult.Field != null)
			{
				// The check compares exact types, so a subclass of any of the three types matches
				// none of them and writes nothing inside the element, as does a null Field.
				if (sortResult.Field.GetType() == typeof(EwsIndexedFieldURI))
				{
					// Each writer is fetched on every call and stored in a field, so the instance
					// keeps whichever writer it used last.
					this.indexedFieldURI = EwsIndexedFieldURIWriter.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldURI.Serialize(writer, (EwsIndexedFieldURI)(object)sortResult.Field);
				}
				if (sortResult.Field.GetType() == typeof(EwsExtendedFieldURI))
				{
					this.extendedFieldURI = EwsExtendedFieldURIWriter.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldURI.Serialize(writer, (EwsExtendedFieldURI)(object)sortResult.Field);
				}
				if (sortResult.Field.GetType() == typeof(EwsFieldURI))
				{
					this.fieldURI = EwsFieldURIWriter.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldURI.Serialize(writer, (EwsFieldURI)(object)sortResult.Field);
				}
			}

			if (Name != null)
				writer.WriteEndElement();
		}
	}
}
