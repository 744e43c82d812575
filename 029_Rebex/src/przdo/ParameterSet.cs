/*
 * An ordered list of key/value pairs in which duplicate keys can coexist.
 */
using System.Collections.Generic;

namespace przdo
{
    internal class ParameterSet : List<KeyValuePair<string, string>>
    {
    }
}
