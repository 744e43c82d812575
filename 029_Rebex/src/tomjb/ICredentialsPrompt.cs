/*
 * Creates an async string validator whose bool? result may be null, and outputs a property
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace tomjb;

internal interface ICredentialsPrompt
{
    Func<string, Task<bool?>> CreateValidator(out IDictionary<string, object> properties);
}
