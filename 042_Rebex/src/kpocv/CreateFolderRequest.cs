/*
 * Gets or creates a request keyed by URL and role, and writes it as XML with an optional
 * MaxEntriesReturned value.
 */
using System.Xml;
using Rebex.Security.Certificates;
using kpocv;

namespace kpocv
{
	internal class CreateFolderRequest : fvppn
	{
		public static CreateFolderRequest GetInstance(string role, string url)
		{
			// The key joins url and role with a slash; a new object is registered only when none
			// comes back.
			CreateFolderRequest request = pokac.bbqqi<CreateFolderRequest>(url + "/" + role);
			if (request == null)
			{
				request = new CreateFolderRequest(role, url);
				pokac.ftzza(request);
			}
			return request;
		}

		public CreateFolderRequest(string role, string url)
			: base(role, url)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, qooja options)
		{
			if (qarpm != null) writer.WriteStartElement(fvdbg.nzycz(yimww), qarpm, yimww);
			if (options.aclfu) dwurg.cfhak(writer, options.gcafs, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ywiat.czckd);
			// Guarded like the start element so the elements stay balanced.
			if (qarpm != null) writer.WriteEndElement();
		}
	}
}
