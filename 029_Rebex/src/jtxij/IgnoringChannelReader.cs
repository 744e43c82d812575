/*
 * Reads an SSH channel stream through the ukxkx base class but replaces each of its overridable
 * hooks with an empty body, and every ValueTask hook returns fuayz.eszkg.
 */
using Rebex.Net;
using System.Threading.Tasks;

namespace jtxij
{
	internal class IgnoringChannelReader : ukxkx
	{
		public IgnoringChannelReader(SshChannelReadStream stream, lmyng settings)
			: base(stream, settings)
		{
		}

		/// <summary>
		/// The text slice passed in is discarded, and index and count are never read.
		/// </summary>
		protected override void leqed(string text, int index, int count)
		{
		}

		protected override ValueTask nyzzs(fgrsm kind, string text)
		{
			return fuayz.eszkg;
		}

		protected override ValueTask kgdzk()
		{
			return fuayz.eszkg;
		}

		protected override ValueTask nrmgc(ukxkx.dtjqd state)
		{
			return fuayz.eszkg;
		}

		protected override ValueTask hdqau()
		{
			return fuayz.eszkg;
		}
	}
}
