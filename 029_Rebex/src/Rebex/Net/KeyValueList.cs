/*
 * An ordered list of string pairs that, unlike a dictionary, allows duplicate keys.
 */
using System.Collections.Generic;

namespace Rebex.Net
{
    class KeyValueList : List<KeyValuePair<string, string>>
    {
    }
}
