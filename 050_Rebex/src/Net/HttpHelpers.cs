using System;
using System.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Provides helpers for HTTP requests.
	/// </summary>
	internal class HttpHelpers
	{
		/// <summary>
		/// Creates a copy of the specified header collection.
		/// </summary>
		/// <param name="source">The collection to copy.</param>
		/// <returns>A new collection with the same headers.</returns>
		public static WebHeaderCollection CloneHeaders(WebHeaderCollection source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			WebHeaderCollection clone = new WebHeaderCollection();
			// Add(WebHeaderCollection) is inherited from NameValueCollection and copies every name
			// with all its values.
			clone.Add(source);
			return clone;
		}

		/// <summary>
		/// Converts the specified HTTP exception to a <see cref="WebException"/>.
		/// </summary>
		/// <param name="error">The exception to convert.</param>
		/// <returns>The converted exception.</returns>
		public static WebException ToWebException(HttpException error)
		{
			// Status is cast directly, so HttpException status numbers must line up with
			// WebExceptionStatus values.
			return new WebException(error.Message, error, (WebExceptionStatus)error.Status, null);
		}

		/// <summary>
		/// Gets the key identifying a connection to the specified host using the specified credentials.
		/// </summary>
		/// <param name="uri">The requested URI.</param>
		/// <param name="credential">The credentials or null.</param>
		/// <returns>The connection key.</returns>
		public static string GetConnectionKey(Uri uri, NetworkCredential credential)
		{
			string key = "";
			if (credential != null)
			{
				key = key + credential.Domain + "/" + credential.UserName + "@";
			}
			key = key + uri.Scheme + "://" + uri.Host + ":" + uri.Port;
			return key;
		}
	}
}
