using System.Runtime.InteropServices;

namespace Rebex.CmdParse
{
	/// <summary>Represents Microsoft Windows' command line parser semantic.</summary>
	[ComVisible(false)]
	public enum WindowsParserSemantic
	{
		/// <summary>Give priority to flags starting with slash (/). For instance: CMD.EXE by default.</summary>
		SlashPriority,

		/// <summary>Give priority to flags starting with dash (-). For instance: GIT.EXE.</summary>
		DashPriority,

		/// <summary>Give priority to flags starting with -- preferred over / flags. For instance: CREDWIZ.EXE.</summary>
		DoubleDashPriority
	}
}
