/*
 * Abstract base whose stdth override returns the zmnff value that each subclass supplies.
 */
namespace hsppt
{
    internal abstract class ftmqx : vxltl
    {
        public abstract uubor zmnff { get; }

        /// <summary>
        /// Passes both arguments unchanged to the vxltl constructor.
        /// </summary>
        public ftmqx(msetw primary, xlwzu secondary) : base(primary, secondary)
        {

        }

        public override uubor stdth()
        {
            return this.zmnff;
        }


    }
}
