/*
 * Detail levels ordered from Off (0) to Verbose (3).
 */
namespace Rebex
{
        internal enum VerbosityLevel
        {
                Off,
                Error,
                Info,
                Verbose
        }
}
