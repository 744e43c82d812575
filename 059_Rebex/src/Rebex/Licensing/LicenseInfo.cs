namespace Rebex.Licensing
{
	/// <summary>
	/// Holds the status of a license.
	/// </summary>
	public class LicenseInfo
	{
		/// <summary>
		/// Gets whether the license is valid.
		/// </summary>
		public bool IsValid { get; internal set; }

		/// <summary>
		/// Gets whether the license is an evaluation license.
		/// </summary>
		public bool IsEvaluation { get; internal set; }
	}
}
