/*
 * Contract exposing an uqicg and a method mapping one byte array to another.
 */
namespace tvxml
{
	using System.Security.Cryptography;
	
	internal interface gvoyy
	{
		uqicg uxngf { get; }

		byte[] unvxx(byte[] lheny);
	}
}
