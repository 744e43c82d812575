/*
 * Wraps a filesystem and provider via the gopdo base; path conversion goes to a static helper that
 * also receives this decorator, and ToString reports a fixed name.
 */
namespace bbxbl;

internal class HybridFsAliasPathProviderDecorator : gopdo
{
    private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

    public HybridFsAliasPathProviderDecorator(qflmh filesystem, ixzou provider) : base(filesystem, provider)
    {
    }

    /// <inheritdoc />
    public override string lasep
    {
        get
        {
            // Called on every read, before the value is returned.
            pxauc();
            return ssxss.vyyay.huwga;
        }
    }

    /// <inheritdoc />
    protected override laumo wivrk(laumo path, wzdom method_type) => ohwbl.udcqc(path, method_type, this);

    /// <inheritdoc />
    public override string ToString() => DecoratorName;
}
