/*
 * Static entry point that builds a NameToFactory<T> from factory functions, letting C# infer the
 * type argument from the argument.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Security.Cryptography.Cng
{
    internal static class NameToFactory
    {
        public static NameToFactory<TFactoryObject> Create<TFactoryObject>(IEnumerable<Func<string, Func<string, TFactoryObject>>> factories)
        {
            return new NameToFactory<TFactoryObject>(factories);
        }
    }
}
