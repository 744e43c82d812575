using System;
using System.Net;

namespace Rebex.Net
{
	class WebHeaderCollectionHelper
	{
		public static WebHeaderCollection Clone(WebHeaderCollection source)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			WebHeaderCollection result = new WebHeaderCollection();
			result.Add(source);
			return result;
		}

		public static string GetConnectionKey(Uri uri, NetworkCredential credentials)
		{
			string result = "";
			// try to guess the context
			if (credentials != null)
				result += credentials.Domain + "/" + credentials.UserName + "@";
			// The path is not part of the key, so requests to the same scheme, host, port and user
			// share entries.
			result += uri.Scheme + "://" + uri.Host + ":" + uri.Port;
			return result;
		}
	}
}
