/*
 * Declares a module attribute, allowed once per module, that carries an expected hash as an
 * integer.
 */
using System;

namespace xeoqy;

[InternalMarkerAttribute]
[System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
internal sealed class ModuleHashAttribute : System.Attribute
{
	public readonly int ExpectedHash;

	public ModuleHashAttribute(int expectedHash)
	{
		ExpectedHash = expectedHash;
	}
}
