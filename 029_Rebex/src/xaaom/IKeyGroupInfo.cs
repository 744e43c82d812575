/*
 * Extends yihuh with a qgzki Group and an int KeyLength.
 */
namespace xaaom;

internal interface IKeyGroupInfo : yihuh
{
    qgzki Group { get; }

    int KeyLength { get; }
}
