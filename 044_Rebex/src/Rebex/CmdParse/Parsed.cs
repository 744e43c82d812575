/*
 * Successful parse result carrying the created instance and the warnings, such as non-canonical
 * option names, that its binding produced.
 */
using System;
using System.Collections.Generic;
using Rebex.CmdParse.Errors;

namespace Rebex.CmdParse
{
    public class Parsed : ParseResult
    {
        public Parsed(object instance, IReadOnlyCollection<IError> warnings) : base(instance)
        {
            Warnings = warnings ?? throw new ArgumentNullException(nameof(warnings));
        }

        public IReadOnlyCollection<IError> Warnings { get; }
    }
}
