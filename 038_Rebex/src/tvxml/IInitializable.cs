/*
 * An object set up from an hkhsh container through a single Initialize method.
 */
namespace tvxml
{
    internal interface IInitializable
    {
        void Initialize(hkhsh container);
    }
}
