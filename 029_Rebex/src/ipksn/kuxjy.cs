namespace ipksn
{
	internal interface kuxjy
	{
		byte[] iuqre(byte[] p0, string p1, bool p2);
		byte[] cdhyf();
		Rebex.Net.SshHostKeyAlgorithm eojac { get; }
		string KeyAlgorithmId { get; }
		int vpxuz { get; }
		Rebex.Security.Certificates.Certificate rmpop { get; }
		Rebex.Net.SshFingerprint ymdqn { get; }
		byte[] guugf(string p0);
		bool qiggx { get; }
	}
}
