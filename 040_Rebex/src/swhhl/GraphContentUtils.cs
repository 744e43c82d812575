using Rebex.Net;
using System;

namespace swhhl
{
	internal static class GraphContentUtils
	{
		#region Constants

		private const String JsonContentType = "application/json";

		#endregion

		#region Static methods

		/// <summary>
		/// A missing content type counts as JSON.
		/// </summary>
		public static Boolean IsJsonContentType(String contentType)
		{
			// make no structural contentType, e.g. application/json; charset=utf-8
			if (String.IsNullOrEmpty(contentType))
				return true;

			contentType = contentType.TrimStart();

			// check for application/json
			if (!contentType.StartsWith(JsonContentType, StringComparison.OrdinalIgnoreCase))
				return false;

			// be sure that it's not application/jsonbad fake header
			// eat chars in header value e.g. ";" and space after content type
			// sample could be "application/json; charset=UTF-8""
			if (contentType.Length == JsonContentType.Length
				|| contentType[JsonContentType.Length] == ';'
				|| Char.IsWhiteSpace(contentType[JsonContentType.Length]))
				return true;

			return false;
		}

		internal static Byte[] FromBase64String(String value)
		{
			// Null or empty input returns one shared empty array and is not passed to the Base64
			// decoder.
			if (String.IsNullOrEmpty(value))
				return emptyBytes;

			return System.Convert.FromBase64String(value);
		}

		#endregion

		private static readonly Byte[] emptyBytes = new Byte[0];
	}
}
