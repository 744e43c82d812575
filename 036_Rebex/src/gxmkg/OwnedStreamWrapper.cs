using System.IO;

namespace gxmkg
{
	/// <summary>
	/// Exposes the base class's ThrowIfClosed as Complete; adds no state of its own.
	/// </summary>
	internal sealed class OwnedStreamWrapper: uqtod
	{
		public OwnedStreamWrapper(Stream stream) : base(stream, true)
		{
		}
		public void Complete() {this.ThrowIfClosed();}
	}
}
