#pragma warning disable 1591

//
// Class AccountId.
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
	/// Represents AccountId element.
	/// </summary>
	internal class AccountId : ComplexType
	{
		/// <summary>
		/// Gets the shared instance for the given element name and namespace,
		/// creating and registering it when it does not exist yet.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="nsPrefix"></param>
		/// <returns></returns>
		public static AccountId GetAccountId(string name, string nsPrefix)
		{
			AccountId element = EwsElementRegistry.Get<AccountId>(nsPrefix + "/" + name);
			if (element == null)
			{
				element = new AccountId(name, nsPrefix);
				EwsElementRegistry.Add(element);
			}

			return element;
		}

		/// <summary>
		/// Intializes new instance of AccountId class.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="nsPrefix"></param>
		public AccountId(string name, string nsPrefix)
			: base(name, nsPrefix)
		{
		}

		/// <summary>
		/// Writes a specified XML element to a given XmlWriter.
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="parent"></param>
		public void WriteAccountIdToXml(XmlWriter xmlWriter, EwsSession parent)
		{
			if (LocalName != null)
			{
				xmlWriter.WriteStartElement(EwsElementFactory.GetTypePrefix(NamespaceURI), LocalName, NamespaceURI);
			}

			if (LocalName != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
