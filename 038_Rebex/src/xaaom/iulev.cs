/*
 * Extends ljcep with a parameterless method returning omftc, the type that ssvih accepts.
 */
namespace xaaom;

internal interface iulev : ljcep
{
    omftc mnncw();
}
