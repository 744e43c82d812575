/*
 * Decorator over a ybkzq that keeps the base yqjne behaviour, but routes path mapping through
 * hbeym.obsga and reports a fixed type name.
 */
#pragma warning disable
using Rebex.IO.FileSystem;
namespace mizgg
{
internal class HybridFsAliasPathProviderDecorator : yqjne
{
public HybridFsAliasPathProviderDecorator(ybkzq inner, uedmt options)
: base(inner, options) { }
public override string sbcdk
{
get
{
// uaybk runs before the value is read.
uaybk();
return jodeu.mgqiu.legey;
}
}
protected override plnog mnhaa(plnog path, mbubg context)
{
return hbeym.obsga(path, context, this);
}
public override string ToString()
{
return TypeName;
}
private const string TypeName = "HybridFsAliasPathProviderDecorator";
}
}
