/*
 * Enumerates three arity levels; None, being zero, is the default value.
 */
using System;

namespace CmdParse
{
    public enum ArgumentArity { None, Single, Multiple }
}
