namespace cnfbi;
using Rebex;
using Rebex.IO;
/// <summary>
/// Reading strategy that delegates each step to the shared routine for a given item type.
/// </summary>
/// <typeparam name="T0">The item type handled by the shared routine.</typeparam>
internal class ozthc<T0>
    : yzeoq where T0 : urrie
{
    /// <summary>
    /// Creates the reading strategy.
    /// </summary>
    /// <param name="arg">The source to read from</param>
    /// <param name="lc">The limit passed to the base reader (defaults to 200)</param>
    public ozthc(kqtxa arg, int lc = 200) : base(arg, lc)
    {
    }
    /// <summary>
    /// Performs one reading step.
    /// </summary>
    /// <param name="buffer">The buffer with the bytes to process</param>
    /// <returns>The status of the reading step</returns>
    internal override ioytt iwohp(ccnpe<byte> buffer) => drwkl<T0>(buffer, mxqsv, lbily);
}
