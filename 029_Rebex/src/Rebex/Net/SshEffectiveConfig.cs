// Written from its caller (the SshParameters constructor that copies the effective algorithm lists).
namespace Rebex.Net
{
	/// <summary>
	/// The algorithm lists in effect for one SSH connection, one name list per kind and direction.
	/// </summary>
	internal class SshEffectiveConfig
	{
		public string[] kex;
		public string[] server_host_key;
		public string[] encryption_c2s;
		public string[] encryption_s2c;
		public string[] mac_c2s;
		public string[] mac_s2c;
		public string[] compression_c2s;
		public string[] compression_s2c;
	}
}
