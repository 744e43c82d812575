/*
 * Holds the values for a session and cvrac builds a bvche from them, passing yzvtf as the fallback
 * command and oopdx as the argument.
 */
namespace qdhhk;

public class aetek : sauqo
{
    public string? oopdx { get; init; }

    public string? yzvtf { get; init; }

    public niois? llypr { get; init; }

    public bvche cvrac()
    {
        return new bvche(llypr, yzvtf, oopdx);
    }
}
