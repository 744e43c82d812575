// Written from its callers (kaxsl and nkvkv in dvu.cs, gnqjd, xequx): a signer of certificate data.
namespace przdo
{
	internal interface wcoer
	{
		/// <summary>
		/// The signature algorithm the signer writes into the signed structure.
		/// </summary>
		ltose uuzei { get; }

		/// <summary>
		/// Signs the encoded data.
		/// </summary>
		byte[] kneuw(byte[] data);
	}
}
