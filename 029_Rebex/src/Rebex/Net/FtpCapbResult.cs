namespace Rebex.Net
{
	/// <summary>
	/// The result produced by the FTP CAPB parser.
	/// </summary>
	public class FtpCapbResult
	{
		/// <summary>Contains a list of supported authentication mechanisms.</summary>
		public string[] AuthenticationMechanisms { get; private set; }

		/// <summary>Contains the supported protection levels.</summary>
		public string[] ProtectionLevels { get; private set; }

		/// <summary>Contains the supported modes.</summary>
		public string[] Modes { get; private set; }

		/// <summary>Contains the supported hash algorithms.</summary>
		public string[] HashAlgorithms { get; private set; }

		/// <summary>Contains the supported structures.</summary>
		public string[] Structures { get; private set; }

		/// <summary>Contains the supported features.</summary>
		public string[] Features { get; private set; }

		/// <summary>Contains the supported checksum algorithms.</summary>
		public string[] ChecksumAlgorithms { get; private set; }

		/// <summary>Contains the supported MLST features.</summary>
		public string[] MlstFeatures { get; private set; }

		internal FtpCapbResult(
			string[] authenticationMechanisms,
			string[] protectionLevels,
			string[] modes,
			string[] hashAlgorithms,
			string[] structures,
			string[] features,
			string[] checksumAlgorithms,
			string[] mlstFeatures
		)
		{
			// Arrays are stored as passed, not copied, so the caller must not change them
			// afterwards. Null is kept as null.
			AuthenticationMechanisms = authenticationMechanisms;
			ProtectionLevels = protectionLevels;
			Modes = modes;
			HashAlgorithms = hashAlgorithms;
			Structures = structures;
			Features = features;
			ChecksumAlgorithms = checksumAlgorithms;
			MlstFeatures = mlstFeatures;
		}

		internal FtpCapbResult(InternalFtpCapbParseResult result)
		{
			// Each array is cloned so later changes to the parse result's arrays do not show up
			// here. A shallow copy is enough because strings cannot change. If any array in the
			// result is null, this throws NullReferenceException.
			AuthenticationMechanisms = (string[])result.Authentication.Clone();
			ProtectionLevels = (string[])result.Protection.Clone();
			MlstFeatures = (string[])result.Mlst.Clone();
			ChecksumAlgorithms = (string[])result.Checksum.Clone();
			Features = (string[])result.Feat.Clone();
			Structures = (string[])result.Strus.Clone();
			HashAlgorithms = (string[])result.Hash.Clone();
			Modes = (string[])result.Mods.Clone();
		}
	}
}
