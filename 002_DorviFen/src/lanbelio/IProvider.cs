/*
 * Contract for an object whose Get call returns an fgzyn value.
 */
namespace lanbelio;

public interface IProvider
{
    fgzyn Get();
}
