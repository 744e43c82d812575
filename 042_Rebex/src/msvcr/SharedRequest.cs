using System.Xml;
using Rebex.Mail.Ews;

namespace msvcr
{
	/// <summary>
	/// Request that is shared through a cache, keyed by its two identifying strings.
	/// </summary>
	internal class SharedRequest : xrqms
	{
		/// <summary>
		/// Returns the cached instance for the given values, creating and caching a new one when none exists.
		/// </summary>
		/// <param name="folderId">The first identifying value.</param>
		/// <param name="changeKey">The second identifying value.</param>
		/// <returns>The cached or newly created instance.</returns>
		public static SharedRequest GetOrCreate(string folderId, string changeKey)
		{
			// The key puts changeKey before folderId, so any lookup must build it in this same
			// order to find the cached entry.
			SharedRequest request = tcirq.ntzro<SharedRequest>(changeKey + "/" + folderId);
			if (request == null)
			{
				request = new SharedRequest(folderId, changeKey);
				tcirq.rfejp(request);
			}
			return request;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SharedRequest"/> class.
		/// </summary>
		/// <param name="folderId">The first identifying value.</param>
		/// <param name="changeKey">The second identifying value.</param>
		public SharedRequest(string folderId, string changeKey)
			: base(folderId, changeKey)
		{
		}

		/// <inheritdoc/>
		public void ljzjm(XmlWriter writer, pljfo options)
		{
			// When drplj is null nothing is written, not even an empty element.
			if (drplj != null)
			{
				writer.WriteStartElement(usggh.mznhi(wpuwp), drplj, wpuwp);
			}
			// Uses the same condition as the start, so every opened element is closed and the
			// writer stays balanced.
			if (drplj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
