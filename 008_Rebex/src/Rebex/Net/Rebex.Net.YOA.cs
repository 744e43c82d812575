/*
 * Builds the SFTP symlink request. HG writes type byte 20 and the request id, then two paths. When
 * swapPaths is true the target path goes first; otherwise the link path goes first. ToString shows
 * the paths in the order they are sent.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class YOA : ADA
	{
		private uint requestId;

		private string firstPath;

		private string secondPath;

		public YOA(uint requestId, string linkPath, string targetPath, bool swapPaths)
		{
			this.requestId = requestId;
			if (swapPaths)
			{
				firstPath = targetPath;
				secondPath = linkPath;
			}
			else
			{
				firstPath = linkPath;
				secondPath = targetPath;
			}
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)20);
			ADA.HG(writer, requestId);
			ADA.HG(writer, firstPath);
			ADA.HG(writer, secondPath);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_SYMLINK ({0}, '{1}', '{2}')", requestId, firstPath, secondPath);
		}
	}
}
