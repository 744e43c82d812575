/*
 * Single-property contract exposing an xwcpb value through uhcga.
 */
namespace xaaom;

internal interface fztnx
{
    xwcpb uhcga { get; }
}
