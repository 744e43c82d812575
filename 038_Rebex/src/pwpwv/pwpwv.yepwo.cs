/*
 * Declares read-only access to a wrapped inner object of type pdjka.
 */
using System.Runtime;

namespace pwpwv
{
    interface IInnerObjectProvider
    {
        // Properties
        pdjka InnerObject
        {
            get;
        }

    }
}
