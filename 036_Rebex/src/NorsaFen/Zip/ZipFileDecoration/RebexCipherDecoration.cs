/*
 * Wraps a stream in a sealed RebexDecoration whose Close only calls the base class's HalfClose.
 */
using NorsaFen.Zip.ZipFileStructure.EndOfCentral;
using System.IO;

namespace NorsaFen.Zip.ZipFileDecoration
{
	internal sealed class RebexCipherDecoration : RebexDecoration
	{
		public RebexCipherDecoration(Stream stream) : base(stream, false) { }

		public void Close()
		{
			base.HalfClose();
		}
	}
}
