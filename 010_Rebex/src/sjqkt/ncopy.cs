using System;
using Rebex.IO.FileSystem;
using System.Collections.Generic;

namespace sjqkt
{
    /// <summary>
    /// A virtual node provider that delegates some aspect of its behavior to user provided functions.
    /// This provider is intended to help with debugging and other situations when implementing a new
    /// provider would not be required or too much hassle.
    /// </summary>
    class ncopy : swytz
    {
        /// <summary>
        /// Bag of delegates, one per overridable provider operation. Every member except qkkfj and
        /// uyapi is invoked without a null check, so an unset member throws NullReferenceException
        /// when its operation is reached.
        /// </summary>
        public class wmovd
        {
            public Func<atzyw, NodeAttributes> mnagk { get; set; }
            public Func<atzyw, NodeTimeInfo> skdvt { get; set; }
            public Func<jmdqe, atzyw, atzyw> csybf { get; set; }
            public Func<jmdqe, atzyw, atzyw> glmlm { get; set; }
            public Func<jmdqe, atzyw, atzyw> sdhpe { get; set; }
            public Func<string, jmdqe, atzyw> fmfun { get; set; }
            public Func<jmdqe, NodeType, IEnumerable<atzyw>> ccvlw { get; set; }
            public Func<atzyw, atzyw> uytmo { get; set; }
            public Func<atzyw, bool> cwflc { get; set; }
            public Func<atzyw, long> htrvr { get; set; }
            public Func<atzyw, NodeContentParameters, NodeContent> uwodj { get; set; }
            public Func<jmdqe> ygyxe { get; set; }
            public Func<atzyw, string, atzyw> kesgz { get; set; }
            public Func<atzyw, NodeContent, atzyw> vnart { get; set; }
            public Func<atzyw, NodeAttributes, atzyw> fvcaf { get; set; }
            public Func<atzyw, NodeTimeInfo, atzyw> klblf { get; set; }
            public Func<string, jmdqe, akaso, cvtbz> slmvm { get; set; }
            public Func<string, jmdqe, akaso, jmdqe> jpfkx { get; set; }
            public Func<string, jmdqe, akaso, tgzxp> repqs { get; set; }

            /// <summary>
            /// Optional. When left null, brpal falls back to the base class behaviour instead of
            /// failing.
            /// </summary>
            public Func<atzyw, atzyw, atzyw> qkkfj { get; set; }

            /// <summary>
            /// Optional. The constructor replaces a null value with a no-op, so disposal can call
            /// it unconditionally.
            /// </summary>
            public Action uyapi { get; set; }
        }

        /// <summary>
        /// Fixed label returned by ToString; it does not include the root name.
        /// </summary>
        private const string ProviderName = "VfsDelegateProvider";
        private readonly wmovd mapping;

        /// <summary>
        /// Short provider string - used for low-level debugging - indicates type and configuration to help identify the provider.
        /// </summary>
        public override string ToString() => ProviderName;

        /// <summary>
        /// The mapping is stored before the null check, but the throw means no instance is ever
        /// returned holding a null mapping.
        /// </summary>
        public ncopy(string name, aeczn parentNode, wmovd functionMapping, params atzyw[] mantleNodes)
            : base(name, parentNode, mantleNodes)
        {
            mapping = functionMapping;
            if (functionMapping == null)
                throw new ArgumentNullException(nameof(functionMapping));
            // Writes back into the caller's mapping object, so the same instance shared by several
            // providers is normalized for all of them.
            functionMapping.uyapi = functionMapping.uyapi ?? (() => { });
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ncopy" />.
        /// </summary>
        /// <param name="name">Name of the root directory supplied by this provider.</param>
        /// <param name="functionMapping">Delegates which will be invoked by respective methods of this instance.</param>
        /// <param name="mantleNodes">A collection of predefined nodes which will be placed on top of the content supplied by this provider.</param>
        /// <exception cref="ArgumentNullException"><paramref name="name" /> or <paramref name="functionMapping" /> are <see langword="null" />.</exception>
        /// <exception cref="ArgumentException">Duplicate mapping attempted on <paramref name="mantleNodes"/> parameter.</exception>
        public ncopy(string name, wmovd functionMapping, params atzyw[] mantleNodes)
            : this(name, null, functionMapping, mantleNodes)
        { }

        /// <summary>
        /// Initializes a new instance of <see cref="ncopy" />.
        /// </summary>
        /// <param name="name">Name of the root directory supplied by this provider.</param>
        /// <param name="functionMapping">Delegates which will be invoked by respective methods of this instance.</param>
        /// <exception cref="ArgumentNullException"><paramref name="name" /> or <paramref name="functionMapping" /> are <see langword="null" />.</exception>
        public ncopy(string name, wmovd functionMapping)
            : this(name, null, functionMapping, new atzyw[0])
        { }

        /// <summary>
        /// Initializes a new instance of <see cref="ncopy" />.
        /// </summary>
        /// <param name="name">Name of the root directory supplied by this provider.</param>
        /// <param name="parentNode">An existing node for the root directory. Its <see cref="kpyfk.fbgxc" /> must match <paramref name="name"/>.</param>
        /// <param name="functionMapping">Delegates which will be invoked by respective methods of this instance.</param>
        /// <exception cref="ArgumentNullException"><paramref name="name" /> or <paramref name="functionMapping" /> are <see langword="null" />.</exception>
        public ncopy(string name, aeczn parentNode, wmovd functionMapping)
            : this(name, parentNode, functionMapping, new atzyw[0])
        { }

        /// <summary>
        /// Each override below forwards its arguments unchanged to the matching delegate and
        /// returns its result, with no validation or caching.
        /// </summary>
        protected override NodeAttributes gnane(
            atzyw node)
            => mapping.mnagk(node);

        protected override NodeTimeInfo memlt(
            atzyw node)
            => mapping.skdvt(node);

        protected override atzyw ahism(
            jmdqe parent,
            jmdqe node)
            => mapping.csybf(parent, node);

        protected override atzyw sxfmn(
            jmdqe parent,
            cvtbz node)
            => mapping.glmlm(parent, node);

        protected override atzyw ttmjs(
            jmdqe parent,
            tgzxp node)
            => mapping.sdhpe(parent, node);

        protected override atzyw dbnpi(
            string name,
            jmdqe parent)
            => mapping.fmfun(name, parent);

        protected override IEnumerable<atzyw> dfbkf(
            jmdqe parent,
            NodeType nodeType)
            => mapping.ccvlw(parent, nodeType);

        protected override atzyw siqsa(
            atzyw node)
            => mapping.uytmo(node);

        protected override bool zqchp(
            atzyw node)
            => mapping.cwflc(node);

        protected override long kwwlz(
            atzyw node) =>
            mapping.htrvr(node);

        protected override NodeContent mnhcn(
            atzyw node,
            NodeContentParameters contentParameters)
            => mapping.uwodj(node, contentParameters);

        protected override jmdqe xaorn()
            => mapping.ygyxe();

        protected override atzyw vqsne(
            atzyw node,
            string newName)
            => mapping.kesgz(node, newName);

        protected override atzyw emktq(
            atzyw node,
            NodeContent content)
            => mapping.vnart(node, content);

        protected override atzyw qvgir(
            atzyw node,
            NodeAttributes attributes)
            => mapping.fvcaf(node, attributes);

        protected override atzyw dzgng(
            atzyw node,
            NodeTimeInfo timeInfo)
            => mapping.klblf(node, timeInfo);

        protected override jmdqe cahfl(
            string name,
            jmdqe parent,
            akaso options)
            => mapping.jpfkx(name, parent, options);

        protected override cvtbz ssiam(
            string name,
            jmdqe parent,
            akaso options)
            => mapping.slmvm(name, parent, options);

        protected override tgzxp yomqt(
            string name,
            jmdqe parent,
            akaso options)
            => mapping.repqs(name, parent, options);

        /// <summary>
        /// Only operation with a fallback: a custom delegate wins when set, otherwise the base
        /// implementation runs.
        /// </summary>
        protected override atzyw brpal(
            atzyw source,
            atzyw target)
        {
            if (mapping.qkkfj != null)
                return mapping.qkkfj(source, target);
            else
                return base.brpal(source, target);
        }

        /// <summary>
        /// The callback runs only on explicit disposal, not from a finalizer path, and always
        /// before the base class releases its own state.
        /// </summary>
        protected override void byyrl(
            bool disposing)
        {
            if (disposing)
                mapping.uyapi();

            base.byyrl(disposing);
        }
    }
}
