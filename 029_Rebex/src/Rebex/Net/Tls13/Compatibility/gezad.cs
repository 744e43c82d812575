/*
 * Tracks handshake records for one endpoint role. Subclasses fill the ClientHelloRecord and
 * ServerHelloRecord slots in nwark and derive llqry from them. ChangeCipherSpec then asks the
 * subclass for its mkwdn result, marks the state completed and clears both slots. edfdo picks the
 * subclass from the role: qvfdn for wotqy.eumdn and ceikx for any other value.
 */
namespace Rebex.Net.Tls13.Compatibility
{
    internal abstract class gezad
    {
        private wotqy endPointRole;
        private ugmod<xfdmg> clientHelloRecord;
        private ugmod<xfdmg> serverHelloRecord;
        private bool isCompleted;

        public abstract ugmod<wqcdh> llqry { get; }

        public abstract void nwark(xfdmg record);

        protected abstract mkwdn bugyj(wcfsy result);

        /// <summary>
        /// wotqy.uehvy, which yrzlg produces for TlsConnectionEnd.None, is refused. CleanUp starts
        /// both record slots at ugmod&lt;xfdmg&gt;.jjkjs.
        /// </summary>
        protected gezad(wotqy endPointRole)
        {
            if (endPointRole == wotqy.uehvy)
            {
                throw new System.ArgumentException(nameof(endPointRole));
            }

            EndPointRole = endPointRole;

            CleanUp();
        }

        public wotqy EndPointRole { get => endPointRole; private set => endPointRole = value; }

        public ugmod<xfdmg> ClientHelloRecord { get => clientHelloRecord; set => clientHelloRecord = value; }

        public ugmod<xfdmg> ServerHelloRecord { get => serverHelloRecord; set => serverHelloRecord = value; }

        /// <summary>
        /// True, if a protocol version is known and the result was not created yet.
        /// </summary>
        public bool ProtocolYetNegotiated => !IsCompleted && llqry.kagvq;

        /// <summary>
        /// Indicates whether the result was already created.
        /// </summary>
        public bool IsCompleted { get => isCompleted; private set => isCompleted = value; }

        /// <summary>
        /// Resets only the two record slots and leaves IsCompleted as it is, so a completed state
        /// stays completed.
        /// </summary>
        public void CleanUp()
        {
            clientHelloRecord = ugmod<xfdmg>.jjkjs;
            serverHelloRecord = ugmod<xfdmg>.jjkjs;
        }

        /// <summary>
        /// The order matters because bugyj reads the stored records to build its output.
        /// IsCompleted is set and the slots are cleared only after bugyj returns. Once IsCompleted
        /// is true, xwqzl stops passing records to nwark.
        /// </summary>
        public mkwdn ChangeCipherSpec(wcfsy result)
        {
            mkwdn output = bugyj(result);
            IsCompleted = true;
            CleanUp();
            return output;
        }

        /// <summary>
        /// Only wotqy.eumdn yields qvfdn. Every other value, uehvy included, yields ceikx, and that
        /// call never throws because ceikx always passes wotqy.iutna to the base constructor.
        /// </summary>
        public static gezad edfdo(wotqy endPointRole)
        {
            bool isClient = endPointRole == wotqy.eumdn;

            if (isClient)
            {
                return new qvfdn();
            }
            else
            {
                return new ceikx();
            }
        }
    }
}
