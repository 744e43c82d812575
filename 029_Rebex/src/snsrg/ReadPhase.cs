/*
 * Read phases in order: Idle, Header, Body and Done, numbered 0 to 3.
 */
namespace snsrg
{
    internal enum ReadPhase
    {
        Idle,

        Header,

        Body,
        
        Done
    }
}
