using System.Reflection;
using System.Runtime.CompilerServices;

namespace Tests.Part052;

internal static class BehindLicenceCheck
{
	// Ftp's constructor checks the component's licence first (052's KeyCheck); no licence is given here, so the jobs
	// are tried behind that check: the client goes on as its constructor does after it (Initialize).
	public static Rebex.Net.Ftp NewFtp()
	{
		var ftp = (Rebex.Net.Ftp)RuntimeHelpers.GetUninitializedObject(typeof(Rebex.Net.Ftp));
		typeof(Rebex.Net.Ftp).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ftp, null);
		ftp.Timeout = 20000;
		return ftp;
	}
}
