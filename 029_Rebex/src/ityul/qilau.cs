/*
 * A dxuxw handler exposing a vffta and an int; lnltn.lwhis takes it.
 */
namespace ityul
{
    internal interface qilau : dxuxw
    {
        vffta amuar { get; }

        int orkot { get; }
    }
}
