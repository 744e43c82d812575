/*
 * Mutable struct that pairs a string with a bool; its default is null and false.
 */
namespace huxpi
{
    internal struct lyezu
    {
        public string ryode;

        public bool hxmer;
    }
}
