/*
 * Extension method that passes a stream and bqxii-converted settings to gidyq.jfwon, rejecting
 * null settings first.
 */
using System.IO;

namespace grcdc;

internal static class hjlhn
{
	internal static Stream fqgcf(this Stream stream, gtlxb settings)
	{
		if (settings == null)
		{
			throw new System.ArgumentNullException(k.z(6602));
		}
		return gidyq.jfwon(stream, settings.bqxii(), null);
	}
}
