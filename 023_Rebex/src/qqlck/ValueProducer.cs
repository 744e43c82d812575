/*
 * Declares abstract GetValue on top of qsmpc, forwarding constructor arguments unchanged.
 */
namespace qqlck
{
    internal abstract class ValueProducer : qsmpc
    {
        public ValueProducer(aqftr source, ietpk settings) : base(source, settings) {}

        public abstract ivkjf GetValue();
    }
}
