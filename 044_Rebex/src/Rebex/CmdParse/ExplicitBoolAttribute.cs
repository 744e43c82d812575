using System;

namespace Rebex.CmdParse
{
    /// <summary>
    /// Indicates that Boolean option should be converted only from value. Conversion from option name alone is forbidden (eg. --verbose version of -v true).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ExplicitBoolAttribute : Attribute
    {

    }
}
