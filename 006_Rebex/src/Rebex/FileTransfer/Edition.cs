/*
 * Supplies the evaluation details for the file transfer component as constant values.
 */
using Rebex;

namespace Rebex.FileTransfer
{
    internal static class Edition
    {
        public static EvaluationInfo GetEvaluationInfo()
        {
            // Each call creates a new, identical instance.
            return new EvaluationInfo(ProductId.FileTransfer, "FileTransfer", 8865, "7.0.8865", ".NET Framework 3.5 SP1", Source.Nuget);
        }
    }
}
