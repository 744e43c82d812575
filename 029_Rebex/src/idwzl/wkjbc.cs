/*
 * Holds a client hello rebuilt by fwnyy.yqrtt together with the entries used to build it. Both
 * values are checked in the constructor and never change afterwards.
 */
namespace idwzl
{
    internal class wkjbc
    {
        private gfoqx newClientHello;

        private gplik<gqeoo> ticketsWithEarlySecrets;

        public wkjbc(gfoqx newClientHelloMessage, gplik<gqeoo> ticketsWithEarlySecrets)
        {
            if (newClientHelloMessage == null)
            {
                throw new System.ArgumentNullException
                        (nameof(newClientHelloMessage));
            }

            // A collection whose arngb flag is set is rejected with ArgumentNullException, just
            // like a null hello.
            if (ticketsWithEarlySecrets.arngb)
            {
                throw new System.ArgumentNullException
                        (nameof(ticketsWithEarlySecrets));
            }

            // The hello is assigned through ruazo's private setter, which only this class can
            // call.
            this.ruazo = newClientHelloMessage;
            this.ticketsWithEarlySecrets = ticketsWithEarlySecrets;
        }

        public gfoqx ruazo
        {
            get => this.newClientHello;
            private set => this.newClientHello = value;
        }

        public gplik<gqeoo> dhmwn
        {
            get => this.ticketsWithEarlySecrets;
        }
    }
}
