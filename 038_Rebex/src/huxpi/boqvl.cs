/*
 * Contract that reads and writes object values keyed by name.
 */
namespace huxpi
{
    internal interface boqvl
    {
        object yxjrs(string name);
        void rqrvk(string name, object value);
    }
}
