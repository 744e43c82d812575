using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies location of SMTP configuration for .NET Framework versions newer than 3.0.
	/// </summary>
	/// <remarks>
	/// SMTP configuration can be placed in EMPTY .NET Framework configuration file or in 
	/// appSettings section of a regular .NET Framework configuration file. See 
	/// <see cref="SmtpClient.LoadConfiguration(SmtpConfigurationSource)"/>.
	/// </remarks>
	public enum SmtpConfigurationSource
	{
		/// <summary>
		/// Searches for EMPTY .NET Framework file containing SMTP client configuration (netmail). 
		/// </summary>
		/// <remarks> 
		/// If this file is not present <see cref="SmtpClient.LoadConfiguration(SmtpConfigurationSource)"/> searches 
		/// your application's .NET Framework configuration file for appSettings section containing SMTP client configuration.
		/// </remarks>
		Empty = 0,
		
		/// <summary>
		/// Searches for appSettings section in your application's .NET Framework configuration file.
		/// </summary>
		/// <remarks>
		///  The file name is typically 'YourApplication.exe.config'. It has the usual .NET .xml file format. The file can be created with any text editor.
		/// </remarks>
		ConfigFile = 1
	}
}
