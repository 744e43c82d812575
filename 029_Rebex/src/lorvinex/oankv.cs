/*
 * Pairs two byte buffers that are fixed at construction and exposed through properties with
 * private setters, alongside two static buffers cast from members of gamag.
 */
using System;

namespace lorvinex
{
	/// <exclude/>
	class oankv
	{
		public dhccg<byte> qkyxd
		{
			get 
			{
				return dk_clientHelloRawData;
			}
			private set
			{
				dk_clientHelloRawData = value;
			}
		}
		dhccg<byte> dk_clientHelloRawData;

		public dhccg<byte> vswzi
		{
			get 
			{
				return dk_replayRecordsData;
			}
			private set
			{
				dk_replayRecordsData = value;
			}
		}
		dhccg<byte> dk_replayRecordsData;

		public oankv(dhccg<byte> clientHelloRawData, dhccg<byte> replayRecordsData)
		{
			// A first buffer whose sveez is true is rejected; the second buffer is stored without
			// this check.
			if(clientHelloRawData.sveez)
				throw new ArgumentNullException(global::eu.fj(0xF774));
			
			this.qkyxd = clientHelloRawData;
			this.vswzi = replayRecordsData;
		}

		/// <summary>
		/// Each read casts gamag.ibkkp again, because this class keeps no copy of it.
		/// </summary>
		public static dhccg<byte> iutig
		{
			get
			{
				return (dhccg<byte>)gamag.ibkkp;
			}
		}
		
		public static dhccg<byte> jrgnq
		{
			get
			{
				return (dhccg<byte>)gamag.rgfnc;
			}
		}
	}
}
