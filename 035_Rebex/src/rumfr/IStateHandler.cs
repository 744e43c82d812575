/*
 * Declares a contract with a readiness flag, a processing method and a state value.
 */
namespace rumfr
{
    internal interface IStateHandler
    {
        bool IsReady { get; }
        void Process(dycpd value);
        bmytl State { get; }
    }
}
