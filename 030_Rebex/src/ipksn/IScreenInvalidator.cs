/*
 * Contract for marking a rectangular screen area, given by its edges, for redrawing.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using ipksn.zycyz.zfhqg;
using Rebex;
using Rebex.TerminalEmulation.Platform;
namespace ipksn
{
	internal interface IScreenInvalidator
	{
		void Invalidate(int left, int top, int right, int bottom, int flags);
	}
}
