using System.Collections.Generic;

namespace bovsh
{
	/// <summary>
	/// Written from its callers (ZipArchive's structure check): what the check found, as text;
	/// pctdg holds the errors (corruption, or a failure to read), rmjju the differences between
	/// the local and central headers of an item.
	/// </summary>
	public class xntlz
	{
		private readonly List<string> warnings = new List<string>();
		private readonly List<string> errors = new List<string>();

		internal xntlz()
		{
		}

		public List<string> rmjju
		{
			get { return warnings; }
		}

		public List<string> pctdg
		{
			get { return errors; }
		}
	}
}
