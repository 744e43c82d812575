/*
 * Contract that exposes a single ijqqt through the read-only yuxnu.
 */
namespace huxpi
{
    internal interface kddil
    {
        ijqqt yuxnu { get; }

    }
}
