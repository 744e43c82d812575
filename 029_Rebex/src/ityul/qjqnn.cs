/*
 * Returns a string check that gives zqpvy<bool?>, plus an out state dictionary.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace ityul
{
    internal interface qjqnn
    {
        Func<string, zqpvy<bool?>> qghko(out IDictionary<string, object> optionalState);
    }
}
