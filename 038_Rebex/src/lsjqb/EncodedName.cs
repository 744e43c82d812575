/*
 * An fgkpv that also keeps the yuknc its bytes come from. The yuknc constructor stores
 * value.pkqye() as the base bytes, and after decoding uzcyw rebuilds the yuknc from bgysm, so Name
 * is set either way.
 */
namespace lsjqb
{
    using System.Security.Cryptography.X509Certificates;
    using Rebex;
    using Rebex.Security.Certificates;

    internal class EncodedName : fgkpv
    {
        // Methods
        public EncodedName()
        {
        }

        public EncodedName(yuknc value) : base(value.pkqye())
        {
            this.name = value;
        }

        public override irtks dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            // Runs the ttapv.evgub check against sqabf.clkef before the base fgkpv handling.
            ttapv.evgub(sqabf.clkef, warehouse_context, constructed);
            return base.dtrwr(warehouse_context, constructed, index);
        }

        public override void uzcyw()
        {
            base.uzcyw();
            this.name = new yuknc(this.bgysm);
        }

        // Properties
        public yuknc Name
        {
            get
            {
                return this.name;
            }
        }

        // Fields
        private yuknc name;
    }
}
