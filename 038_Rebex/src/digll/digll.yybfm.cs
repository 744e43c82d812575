/*
 * Extends uujll with one method, fnuvu, which returns a qvrgo.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

internal interface yybfm : uujll
{
    qvrgo fnuvu();
}
