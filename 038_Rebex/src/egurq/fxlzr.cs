/*
 * Public disposable contract with HashSize, a buffer-range call zbfig, yiobu returning bytes, and
 * a parameterless wavjy.
 */
using System;

namespace egurq;

public interface fxlzr : IDisposable
{
	int HashSize { get; }

	void zbfig(byte[] buffer, int offset, int count);

	byte[] yiobu();

	void wavjy();
}
