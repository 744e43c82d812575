/*
 * Gets or creates a request keyed by URL and role, and writes it as an empty element named by
 * qarpm.
 */
using kpocv;

namespace kpocv
{
	internal class DeleteFolderRequest : fvppn
	{
		public static DeleteFolderRequest GetInstance(string role, string url)
		{
			DeleteFolderRequest request = pokac.bbqqi<DeleteFolderRequest>(url + "/" + role);
			if (request == null)
			{
				request = new DeleteFolderRequest(role, url);
				pokac.ftzza(request);
			}
			return request;
		}

		public DeleteFolderRequest(string role, string url)
			: base(role, url)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, kjmyb options)
		{
			// Writes nothing at all when qarpm is null; options is never read.
			if (qarpm != null) writer.WriteStartElement(fvdbg.nzycz(yimww), qarpm, yimww);
			if (qarpm != null) writer.WriteEndElement();
		}
	}
}
