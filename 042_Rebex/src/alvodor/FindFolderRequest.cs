/*
 * Serializes a FindFolder request: an optional wrapper, the shared request fields, and a Traversal
 * value written every time. Optional FolderShape, paging view, Restriction and ParentFolderIds
 * elements follow. For the paging view and each folder id, the exact runtime type selects the
 * serializer and element name. One cached instance serves each namespace and element pair.
 */
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a FindFolder request.
    /// </summary>
	internal class FindFolderRequest : nchqh<kiqzx>
	{
		private ibnmu baseSerializer;
		private owoov folderShapeSerializer;
		/// <summary>
		/// Only one of the two paging serializers is used per call, chosen by the runtime type of
		/// the request's paging value.
		/// </summary>
		private cqzwd fractionalPageViewSerializer;
		private gunve indexedPageViewSerializer;
		private ocact restrictionSerializer;
		private objhy folderIdSerializer;
		private bniss distinguishedFolderIdSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="FindFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static FindFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            FindFolderRequest instance = cilai.uohqr<FindFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new FindFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="FindFolderRequest"/>.
		/// </summary>
		public FindFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, kiqzx request)
		{
			// When uhbjz is null, no wrapper is written and the children go straight into whatever
			// element the caller has open; the closing check below mirrors this one.
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// Traversal is unconditional. The blocks after it each check for null and are written
			// in this order: FolderShape, paging view, Restriction, ParentFolderIds.
			nvzew.cnbca(writer, request.nrknz, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			if (request.cgvtf != null)
			{
				this.folderShapeSerializer = owoov.mwnmp("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.folderShapeSerializer.jsriw(writer, request.cgvtf);
			}
			if (request.nuviv != null)
			{
				// Types are compared exactly: if nuviv is non-null but is neither exactly fmlzo
				// nor exactly qfdqm (for example a derived type), no paging element is written and
				// no error is raised.
				if (request.nuviv.GetType() == typeof(fmlzo))
				{
					this.fractionalPageViewSerializer = cqzwd.geaga("FractionalPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.fractionalPageViewSerializer.jsriw(writer, (fmlzo)request.nuviv);
				}
				if (request.nuviv.GetType() == typeof(qfdqm))
				{
					this.indexedPageViewSerializer = gunve.snwlf("IndexedPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.indexedPageViewSerializer.jsriw(writer, (qfdqm)request.nuviv);
				}
			}
			if (request.vubaq != null)
			{
				this.restrictionSerializer = ocact.rlrwg("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.restrictionSerializer.jsriw(writer, request.vubaq);
			}
			if (request.jqlxh != null)
			{
				// A non-null but empty list still yields an empty ParentFolderIds element;
				// FolderId and DistinguishedFolderId entries keep their list order.
				writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ulacp value in request.jqlxh)
				{
					if (value.GetType() == typeof(jjddm))
					{
						this.folderIdSerializer = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdSerializer.jsriw(writer, (jjddm)value);
					}
					if (value.GetType() == typeof(ewkjg))
					{
						this.distinguishedFolderIdSerializer = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdSerializer.jsriw(writer, (ewkjg)value);
					}
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
