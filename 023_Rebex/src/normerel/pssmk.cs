/*
 * Abstract base whose jyyfr override returns the pearh property, so derived types only need to
 * implement pearh.
 */
using System.Net.Security;
using Rebex.Mail;
using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace normerel
{
    internal abstract class pssmk : rdhsa
    {
        public abstract urgyu pearh { get; }

        /// <summary>
        /// Passes source and options unchanged to the rdhsa base constructor.
        /// </summary>
        public pssmk(ryfjk source, qqogt options) : base(source, options)
        {
        }

        public override urgyu jyyfr()
        {
            return pearh;
        }
    }
}
