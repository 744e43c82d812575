/*
 * Declares a streaming UTF-8 check: Process takes chunks, Complete reports whether input ended on
 * a character boundary and clears state, and Reset clears state. Create returns the table-driven
 * validator.
 */
using System.Security;
using System.Security.Authentication;
namespace oflwg
{
    abstract class Utf8Validator
{
    public abstract bool Process(prwqq<byte> data);
    public abstract bool Complete();
    public abstract void Reset();
    internal static Utf8Validator Create()
    {
        return new DfaUtf8Validator();
    }
}
}
