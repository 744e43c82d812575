/*
 * Each call to GetRebexProduct returns a new Rebex.RebexProduct built from fixed Trial-edition
 * values.
 */
namespace AppCommon
{
    internal static class Version
    {
        public static Rebex.RebexProduct GetRebexProduct()
        {
            return new Rebex.RebexProduct(Rebex.Edition.Trial, "FileTransfer", 9147, "7.0.9147", ".NET 9.0", Rebex.EvaluationMode.None);
        }
    }
}
