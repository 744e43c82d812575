/*
 * Declares one read-only Context property, through which an implementer exposes its
 * IContextValues.
 */
namespace sihpa
{
    interface IContextProvider
    {
        IContextValues Context { get; }
    }
}
