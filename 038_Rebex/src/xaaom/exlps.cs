/*
 * Single-property contract exposing an xmawv value through axspv.
 */
namespace xaaom;

internal interface exlps
{
    xmawv axspv { get; }
}
