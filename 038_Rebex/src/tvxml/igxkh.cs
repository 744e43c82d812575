/*
 * Contract returning bytes, writing to a Stream, returning a byte for a long argument, and
 * exposing a long gyuuk.
 */
namespace tvxml
{
	using System.IO;
	
	internal interface igxkh
	{
		byte[] ihrnt();
		
		void faxfm(Stream chsiu);
		
		byte hclpi(long book);
		
		long gyuuk { get; }
	}
}
