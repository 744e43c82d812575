using System;

namespace Rebex.Net
{
	/// <summary>
	/// Helper methods for HTTP content of Graph API responses.
	/// </summary>
	static class GraphContentUtils
	{
		const string JsonContentType = "application/json";

		static readonly byte[] EmptyByteArray = new byte[0];

		/// <summary>
		/// Determines whether the content type denotes JSON content (or is missing).
		/// </summary>
		public static bool IsJsonContentType(string contentType)
		{
			// A missing content type is treated as JSON.
			if (string.IsNullOrEmpty(contentType))
			{
				return true;
			}

			contentType = contentType.TrimStart();
			if (!contentType.StartsWith(JsonContentType, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			// The match must end at the media type boundary, so "application/json; charset=utf-8"
			// passes while "application/jsonp" does not.
			if (contentType.Length == JsonContentType.Length ||
				contentType[JsonContentType.Length] == ';' ||
				char.IsWhiteSpace(contentType[JsonContentType.Length]))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Decodes a base64 string; returns an empty array for null or empty input.
		/// </summary>
		internal static byte[] FromBase64String(string value)
		{
			// Null and empty both give the shared empty array, which must not be written to.
			if (string.IsNullOrEmpty(value))
			{
				return EmptyByteArray;
			}

			return Convert.FromBase64String(value);
		}
	}
}
