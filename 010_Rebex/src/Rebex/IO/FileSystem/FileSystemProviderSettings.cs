namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Settings of a file system provider. Providers take a clone, so changing an instance
	/// afterwards does not change providers already created from it.
	/// </summary>
	public class FileSystemProviderSettings
	{
		private static readonly FileSystemProviderSettings defaultSettings = new FileSystemProviderSettings();

		public FileSystemProviderSettings()
		{
			// Strict checks cost performance and drive registration is opt-in, so both start off.
			EnableStrictChecks = false;
			EnableRegistrationAsDrive = false;
			ExtendedCaseSensitivity = true;
		}

		/// <summary>
		/// Settings used when a provider is created without any.
		/// </summary>
		public static FileSystemProviderSettings Default
		{
			get { return defaultSettings; }
		}

		/// <summary>
		/// Name of the drive; a null or empty name gets a generated one.
		/// </summary>
		public string DriveName { get; set; }

		public bool EnableRegistrationAsDrive { get; set; }

		public bool EnableStrictChecks { get; set; }

		/// <summary>
		/// When set, providers get the metadata feature as their outermost layer, logging to LogWriter.
		/// </summary>
		public bool EnableMetadata { get; set; }

		public ILogWriter LogWriter { get; set; }

		/// <summary>
		/// Not public: a host that sorts names with StringComparer.OrdinalIgnoreCase switches it off.
		/// </summary>
		internal bool ExtendedCaseSensitivity { get; set; }

		public FileSystemProviderSettings Clone()
		{
			return (FileSystemProviderSettings)MemberwiseClone();
		}
	}
}
