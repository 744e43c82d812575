/*
 * Singleton token for a bare "--" argument; the private constructor keeps one shared Instance.
 */
namespace Rebex.CmdParse.Tokens
{
	public class DoubleDashToken : Token
	{
		private DoubleDashToken()
		{
		}

		public static DoubleDashToken Instance { get; } = new DoubleDashToken();
	}
}
