/*
 * Pairs the boolean outcome of a path check with an error message, and converts implicitly to and
 * from bool so it can be tested directly in conditions.
 */
using System;

namespace Rebex.IO.FileSystem.Internal
{
    internal struct RPathCheckResult
    {
        public bool Result;
        public string ErrorMessage;

        public static implicit operator RPathCheckResult(bool result)
        {
            // A result made from a bool always carries an empty, never null, error message.
            return new RPathCheckResult() { Result = result, ErrorMessage = String.Empty };
        }

        public static implicit operator bool(RPathCheckResult pathCheckResult)
        {
            return pathCheckResult.Result;
        }
    }
}
