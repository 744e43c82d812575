/*
 * Passes every node result the wrapped path provider returns through AliasPathHelper.ApplyAlias,
 * along with the requested virtual path and this decorator, before handing it back.
 */
using System.Diagnostics.CodeAnalysis;
namespace Rebex.FileSystem;
internal class HybridFsAliasPathProviderDecorator : PathProviderDecorator
{
    /// <summary>
    /// ToString returns this fixed label instead of Name, so it skips the EnsureNotDisposed check.
    /// </summary>
    private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
    public override string Name
    {
        get
        {
            EnsureNotDisposed();
            return ProviderNames.Decorators.HybridFsAlias;
        }
    }
    public HybridFsAliasPathProviderDecorator(ProviderPropertySet propertySet, ILogWriter logWriter)
        : base(propertySet, logWriter)
    {
    }
    protected override NodeResult TransformResult(NodeResult result, NodePath virtualPath)
    {
        return AliasPathHelper.ApplyAlias(result, virtualPath, this);
    }
    public override string ToString()
    {
        return DecoratorName;
    }
}
