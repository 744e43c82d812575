// Written from its callers (the algorithm provider interface ZZA in Encryptor.cs and its
// implementation in QZA, which create it from the cipher name and direction): no file declares
// OGM, and no file uses more of it than this constructor.
namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// The cipher chosen for one direction of an SSH connection.
	/// </summary>
	internal class OGM
	{
		private readonly string algorithm;

		private readonly bool encrypt;

		public OGM(string algorithm, bool encrypt)
		{
			this.algorithm = algorithm;
			this.encrypt = encrypt;
		}
	}
}
