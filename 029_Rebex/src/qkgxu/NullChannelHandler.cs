/*
 * Derives from ioage over an SSH channel read stream and overrides each shown hook to do nothing,
 * with the ValueTask hooks returning eimhy.vqtbv.
 */
using System.Threading.Tasks;

using Rebex;
using Rebex.Net;

namespace qkgxu {
	internal class NullChannelHandler : ioage {
		public NullChannelHandler(SshChannelReadStream stream, usxqf settings) : base(stream, settings) {
		}

		/// <summary>
		/// Ignores the text and its start and length without reading them.
		/// </summary>
		protected override void fxnqb(string text, int start, int length) { }

		protected override ValueTask tkpul(ebczs item, string text) { return eimhy.vqtbv; }

		protected override ValueTask rzati() { return eimhy.vqtbv; }

		protected override ValueTask zhdpg(ioage.ijabc state) { return eimhy.vqtbv; }

		protected override ValueTask mbfxd() { return eimhy.vqtbv; }
	}
}
