/*
 * Holds mutable settings for starting a process: file name, arguments, working directory, input
 * and output streams, and an access token.
 */
using System.IO;
using Microsoft.Win32.SafeHandles;

namespace bravanix
{
    public sealed class ProcessStartData
    {
        public string FileName { get; set; }

        public string Arguments { get; set; }

        public string WorkingDirectory { get; set; }

        public Stream InputStream { get; set; }

        public Stream OutputStream { get; set; }

        public SafeAccessTokenHandle AccessToken { get; set; }
    }
}
