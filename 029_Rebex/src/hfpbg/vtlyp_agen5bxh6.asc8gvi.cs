/*
 * Holds two byte buffers set once at construction, plus two static presets cast from tozim
 * members.
 */
namespace hfpbg
{
	internal class ClientHelloData
	{
		public ClientHelloData(hnhri<byte> clientHelloRawData, hnhri<byte> secondaryRawData)
		{
			// Only the primary buffer is rejected when its ugqlr flag is set; the secondary buffer
			// is stored unchecked.
			if(clientHelloRawData.ugqlr)
			{
				throw new System.ArgumentNullException("clientHelloRawData");
			}

			ClientHelloRawData = clientHelloRawData;
			SecondaryRawData = secondaryRawData;
		}
		
		public hnhri<byte> ClientHelloRawData
		{
			get;
			private set;
		}
		
		public hnhri<byte> SecondaryRawData
		{
			get;
			private set;
		}        

		public static hnhri<byte> FirstPreset => (hnhri<byte>)tozim.pookn;
		public static hnhri<byte> SecondPreset => (hnhri<byte>)tozim.boirj;
	}

}
