using System;

namespace bovsh
{
	/// <summary>
	/// Written from its callers (ZipArchive's item event vdcbb, raised through fmrme): the event data
	/// of an archive item; no caller reads a member of it.
	/// </summary>
	public class rhsmw : EventArgs
	{
	}
}
