/*
 * Mutable struct of four public byte-array fields; a default instance leaves all four null.
 */
namespace cnfbi;

public struct ymrff
{
    public byte[] xiefh, rrcsp, weoej, qvtgn;
}
