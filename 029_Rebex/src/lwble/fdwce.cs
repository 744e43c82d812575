/*
 * Stores two byte-sequence values given at construction and throws ArgumentNullException when the
 * first one's haqlz is true; its two static properties cast members of rxewq.
 */
using System;
using lwble;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace lwble
{
	internal class fdwce
	{
		public fdwce(vlsxm<byte> newConnectionParameters, vlsxm<byte> requestedParameters)
		{
			// Only the first argument is checked, and the second is stored whatever its haqlz
			// value.
			if (newConnectionParameters.haqlz)
			{
				throw new ArgumentNullException(gp.he(56532));
			}
			
			ahjsg = newConnectionParameters;
			fwlpj = requestedParameters;
		}
		
		public vlsxm<byte> ahjsg
		{
			get;
			private set;
		}
		
		public vlsxm<byte> fwlpj
		{
			get;
			private set;
		}
		
		public static vlsxm<byte> sxgba
		{
			get
			{
				return (vlsxm<byte>)rxewq.fzkpl;
			}
		}
		
		public static vlsxm<byte> fxoum
		{
			get
			{
				return (vlsxm<byte>)rxewq.movrv;
			}
		}
	}
}
