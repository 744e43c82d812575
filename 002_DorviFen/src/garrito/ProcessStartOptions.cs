/*
 * Plain settings bag for launching a process: executable, arguments, working directory, output and
 * error streams, and an access token.
 */
using Microsoft.Win32.SafeHandles;
using System.IO;

namespace garrito
{
	public sealed class ProcessStartOptions
	{
		public string FileName { get; set; }
		public string Arguments { get; set; }
		public string WorkingDirectory { get; set; }
		public Stream StandardOutput { get; set; }
		public Stream StandardError { get; set; }
		public SafeAccessTokenHandle AccessToken { get; set; }
	}
}
