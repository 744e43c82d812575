/*
 * Converts a TlsConnectionEnd to the matching wolqs role; an undefined value throws
 * ArgumentOutOfRangeException carrying its text.
 */
using System;
using Rebex.Net;

namespace briletia
{
	internal static class jouoq
	{
		public static wolqs loesf(this TlsConnectionEnd connectionEnd)
		{
			switch (connectionEnd)
			{
			case TlsConnectionEnd.None:
				return wolqs.xxnmu;
			case TlsConnectionEnd.Server:
				return wolqs.jgpdd;
			case TlsConnectionEnd.Client:
				return wolqs.qxovm;
			default:
				throw new ArgumentOutOfRangeException(fb.fq(55988), connectionEnd.ToString());
			}
		}
	}
}
