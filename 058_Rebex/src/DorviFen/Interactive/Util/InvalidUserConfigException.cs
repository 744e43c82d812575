/*
 * Exception type with only a parameterless constructor and no added members.
 */
using System;

namespace DorviFen.Interactive.Util;

public class InvalidUserConfigException : ApplicationException
{
    public InvalidUserConfigException()
    {
    }
}
