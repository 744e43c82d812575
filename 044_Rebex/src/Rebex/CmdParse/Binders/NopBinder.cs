/*
 * Binder whose Bind does nothing; it only carries the score given at construction.
 */
namespace Rebex.CmdParse.Binders
{
	public class NopBinder : IBinder
	{
		public NopBinder(int score)
		{
			Score = score;
		}

		public void Bind(object obj)
		{
		}

		public int Score { get; }
	}
}
