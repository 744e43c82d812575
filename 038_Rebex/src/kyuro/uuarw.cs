/*
 * Holds one set of values: a pvscf type, a memory size in KB, an iteration count and a degree of
 * parallelism. The constructor sets them through private setters without any checks, so an
 * instance cannot change afterward, and ToString formats all four through aqiem.szbrc.
 */
namespace kyuro;

internal class uuarw
{
    private int memorySize;
    private int iterationCount;
    private int parallelism;
    private pvscf hashType;

    public uuarw(pvscf type, int memorySizeInKB, int iterations, int degreeOfParallelism)
    {
        tuyda = memorySizeInKB;
        mkomp = iterations;
        bazcn = degreeOfParallelism;
        neyao = type;
    }

    public int tuyda
    {
        get => memorySize;
        private set => memorySize = value;
    }

    public int mkomp
    {
        get => iterationCount;
        private set => iterationCount = value;
    }

    public int bazcn
    {
        get => parallelism;
        private set => parallelism = value;
    }

    public pvscf neyao
    {
        get => hashType;
        private set => hashType = value;
    }

    /// <summary>
    /// The format string lists the values in a different order from the constructor's parameters.
    /// </summary>
    public override string ToString() =>
        aqiem.szbrc("Type: {0}, Iterations: {1}, DegreeOfParallelism: {2}, MemorySizeInKB: {3}", neyao, mkomp, bazcn, tuyda);
}
