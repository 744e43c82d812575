/*
 * Callback contract that receives typed event arguments plus a count of processed bytes.
 */
using System;

namespace Rebex.IO.Compression
{
	internal interface FBR<T> where T : EventArgs
	{
		void OnSynchronized(T e, long processedBytes);
	}
}
