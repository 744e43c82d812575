#pragma warning disable 1591

//
// Class AutodiscoverPublicFolderSettings.
//
using System.IO;
using System.Xml;
using System.Net.Sockets;
#if ASPNETCORE
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Primitives;
using Microsoft.AspNetCore.WebUtilities;
#endif
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.IO;
using Rebex.Logging;
using Rebex.IO.Compression;
using Rebex.Net.Servers;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Mail;
using FileAccess = System.IO.FileAccess;
using Path = System.IO.Path;
using Res = Rebex.Ews.Strings;

namespace Rebex.Ews
{
	/// <summary>
	/// Represents AutodiscoverPublicFolderSettings element.
	/// </summary>
	internal class AutodiscoverPublicFolderSettings : ComplexType
	{
		/// <summary>
		/// Gets the shared instance for the given element name and namespace,
		/// creating and registering it when it does not exist yet.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="nsPrefix"></param>
		/// <returns></returns>
		public static AutodiscoverPublicFolderSettings GetAutodiscoverPublicFolderSettings(string name, string nsPrefix)
		{
			AutodiscoverPublicFolderSettings element = EwsElementRegistry.Get<AutodiscoverPublicFolderSettings>(nsPrefix + "/" + name);
			if (element == null)
			{
				element = new AutodiscoverPublicFolderSettings(name, nsPrefix);
				EwsElementRegistry.Add(element);
			}

			return element;
		}

		/// <summary>
		/// Intializes new instance of AutodiscoverPublicFolderSettings class.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="nsPrefix"></param>
		public AutodiscoverPublicFolderSettings(string name, string nsPrefix)
			: base(name, nsPrefix)
		{
		}

		/// <summary>
		/// Writes a specified XML element to a given XmlWriter.
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="parent"></param>
		public void WriteAutodiscoverPublicFolderSettingsToXml(XmlWriter xmlWriter, DateRange parent)
		{
			if (LocalName != null)
			{
				xmlWriter.WriteStartElement(EwsElementFactory.GetTypePrefix(NamespaceURI), LocalName, NamespaceURI);
			}

			XmlWriterHelper.WriteElementStringValue(xmlWriter, parent.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", OutputFormat.Text);

			if (LocalName != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
