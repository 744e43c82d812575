/*
 * A cakpt stage that starts at fbthq.gouuw and also handles hmung messages. mbztz reads two msouq
 * values from the message through ewdyt and then a devum through lcbxp. It pairs the nested result
 * with a next stage of fbthq.zgieu from ndbzy.emyde.
 */
using Rebex;
using Rebex.Net;
using System.Diagnostics.CodeAnalysis;

namespace aymjo
{
    internal class jnbyj :
        cakpt
    {
        /// <summary>
        /// lastPrecomputed becomes the previous stage handed to cakpt.
        /// </summary>
        public jnbyj(shgcv context, lshyp clientStream, zrhjr lastPrecomputed)
            : base(context, lastPrecomputed, clientStream, fbthq.gouuw)
        {
        }

        protected override gtekp<jdgku> mbztz(hmung message)
        {
            // Each step lambda ignores its argument and reads the same message again, so nothing
            // passes between the three reads. The combiners of avqik.mizzn nest the results, first
            // into cylqo and then into vaoca, and the jdgku is built from pjtpf.
            return avqik.lhrkr<ziecu<vaoca<cylqo<msouq, msouq>, devum>, wlwpi>, jdgku>(
                avqik.lhrkr<vaoca<cylqo<msouq, msouq>, devum>, ziecu<vaoca<cylqo<msouq, msouq>, devum>, wlwpi>>(
                    avqik.mizzn<cylqo<msouq, msouq>, devum, vaoca<cylqo<msouq, msouq>, devum>>(
                        avqik.mizzn<msouq, msouq, cylqo<msouq, msouq>>(
                            ewdyt.sjgrp(message),
                            new hbcjq<msouq, gtekp<msouq>>(previous => ewdyt.luwev(message)),
                            (first, second) => new cylqo<msouq, msouq>(first, second)),
                        new hbcjq<cylqo<msouq, msouq>, gtekp<devum>>(previous => lcbxp(message)),
                        (previous, record) => new vaoca<cylqo<msouq, msouq>, devum>(previous, record)),
                    new hbcjq<vaoca<cylqo<msouq, msouq>, devum>, ziecu<vaoca<cylqo<msouq, msouq>, devum>, wlwpi>>(previous => new ziecu<vaoca<cylqo<msouq, msouq>, devum>, wlwpi>(previous, ndbzy.emyde(this, fbthq.zgieu, qslxc)))),
                new hbcjq<ziecu<vaoca<cylqo<msouq, msouq>, devum>, wlwpi>, jdgku>(item => new jdgku(item.pjtpf)));
        }
    }
}
