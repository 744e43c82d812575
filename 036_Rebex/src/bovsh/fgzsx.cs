using Rebex.IO.Compression;

namespace bovsh
{
	/// <summary>
	/// Written from its callers (ZipArchive's stream constructors): how an archive opened on a
	/// stream is set up; the log writer (ktsaw), the archive options (ftswm) and whether the stream
	/// is closed with the archive (vmwdf). Null members take the archive's defaults.
	/// </summary>
	public class fgzsx
	{
		public Rebex.ILogWriter ktsaw { get; set; }

		public qqxew ftswm { get; set; }

		public ArchiveStreamCloseMode vmwdf { get; set; }

		internal static fgzsx eiwtp(ArchiveStreamCloseMode closeMode)
		{
			var settings = new fgzsx();
			settings.vmwdf = closeMode;
			return settings;
		}
	}
}
