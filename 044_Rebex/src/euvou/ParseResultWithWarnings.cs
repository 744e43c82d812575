/*
 * An nvrfd result that also carries a read-only collection of qmcys warnings; it may be empty, but
 * null throws ArgumentNullException.
 */
using System;


namespace euvou
{
    public class ParseResultWithWarnings : nvrfd
    {
        public ParseResultWithWarnings(object instance, System.Collections.Generic.IReadOnlyCollection<qmcys> warnings) : base(instance)
        {
            this.warnings = warnings ?? throw new ArgumentNullException(nameof(warnings));
        }

        private readonly System.Collections.Generic.IReadOnlyCollection<qmcys> warnings;
        public System.Collections.Generic.IReadOnlyCollection<qmcys> Warnings => this.warnings;
    }
}
