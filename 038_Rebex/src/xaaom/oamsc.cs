/*
 * Extends mtalx with a node property, a method returning a node, and two methods returning liara.
 */
namespace xaaom;

internal interface oamsc : mtalx
{
    mtalx kfrfs { get; }

    mtalx nhndp();

    liara rcwqd();

    liara lntej();
}
