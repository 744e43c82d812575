// Written from its callers (the SSH packets KEA, the compressor interface in Encryptor.cs and its
// implementation in QZA): no file declares QX. Something that writes itself into an SSH buffer.
namespace Rebex.IO
{
	internal interface QX
	{
		void EF(PX writer);
	}
}
