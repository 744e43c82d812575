/*
 * Adds a Stream extension that rejects a null transform, then delegates to another Transform
 * overload with transform.GetObject() and null.
 */
using System;
using System.IO;

namespace Rebex.Security.Cryptography
{
	internal static class StreamExtensions
	{
		internal static Stream Transform(this Stream stream, ICryptoTransform transform)
		{
			// Checked first, since GetObject is called on transform below.
			if (transform == null)
			{
				throw new ArgumentNullException("transform");
			}

			return stream.Transform(transform.GetObject(), null);
		}
	}
}
