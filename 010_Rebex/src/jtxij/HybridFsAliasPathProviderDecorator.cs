/*
 * Wraps an inner rdssu provider and zqbwx settings through the iawqi base, hands path conversion
 * to zxajs.gozky and reports a fixed name.
 */
namespace jtxij;

using vvomu;

internal class HybridFsAliasPathProviderDecorator
    : iawqi
{
    #region Private Constants

    /// <summary>
    /// Returned by ToString in place of the default namespace-qualified type name.
    /// </summary>
    private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

    #endregion

    public HybridFsAliasPathProviderDecorator(rdssu innerProvider, zqbwx settings)
        : base(innerProvider, settings)
    {
    }

    public override string ecatb
    {
        get
        {
            // dfivw is called before every read of pqwck.orvyx.ootie.
            dfivw();
            return pqwck.orvyx.ootie;
        }
    }

    #region Public Method Overrides

    protected override jtgld zcvsy(jtgld path, hieye pathKind)
    {
        // Passes this decorator itself along with the path and kind.
        return zxajs.gozky(path, pathKind, this);
    }

    #endregion

    public override string ToString()
    {
        return DecoratorName;
    }
}
