/*
 * Holds a set of static readonly object fields. Each field is a separate instance created once
 * when the class is initialized. As a result, every field is distinct from the others under
 * reference comparison and never changes.
 */
namespace lahqk {
    internal class uelfh
    {
        #region Public members

        #region Constructors and destructors

        /// <summary>
        /// The constructor does nothing and there are no instance fields, so an instance carries no
        /// state; every member that holds data is static.
        /// </summary>
        public uelfh() {
        }


        #endregion

        #endregion Public members
        /// <summary>
        /// Each new object() allocates a distinct instance, so no two of these fields are
        /// reference-equal. As plain objects, they carry no data beyond their identity.
        /// </summary>
        public static readonly object qmmqa = new object();
        public static readonly object qsybj = new object();
        public static readonly object pwfmv = new object();
        public static readonly object wpggh = new object();
        /// <summary>
        /// Because these fields are readonly, none of them can be reassigned after static
        /// initialization. Any code that compares against one of them sees the same instance for
        /// the life of the application domain.
        /// </summary>
        public static readonly object jnaar = new object();
        public static readonly object gksgz = new object();
        public static readonly object wjyce = new object();
        public static readonly object nudrc = new object();
        public static readonly object bkxbe = new object();
        public static readonly object zcokd = new object();
        public static readonly object rjbly = new object();
        public static readonly object dllzt = new object();
        public static readonly object gzsbn = new object();
        public static readonly object fydih = new object();
        public static readonly object clpef = new object();
        public static readonly object zpywr = new object();
        public static readonly object evici = new object();
        public static readonly object mhndb = new object();
        public static readonly object cjexw = new object();
        public static readonly object crvoy = new object();
        public static readonly object bzgcb = new object();
        public static readonly object fuxfz = new object();
        public static readonly object nnoip = new object();
        public static readonly object kqpta = new object();
        public static readonly object ykzhf = new object();
        public static readonly object thric = new object();
        public static readonly object htjyp = new object();


        /// <summary>
        /// This second group of fields is declared the same way as the first. The blank lines that
        /// separate the groups change nothing at run time, and both groups follow the same rules of
        /// identity and lifetime.
        /// </summary>
        public static readonly object fpfbc = new object();
        public static readonly object sjhen = new object();
        public static readonly object puwil = new object();
        public static readonly object lccoa = new object();
        public static readonly object qzzwh = new object();
        public static readonly object ydpdr = new object();
        public static readonly object udqsk = new object();
        public static readonly object ulnqi = new object();
        public static readonly object odvtq = new object();
        public static readonly object ykjwq = new object();
        public static readonly object fqvyz = new object();
        public static readonly object fqite = new object();
        public static readonly object puent = new object();
        public static readonly object leeyq = new object();
        public static readonly object aomgl = new object();
        public static readonly object neffj = new object();
        public static readonly object nttml = new object();
        public static readonly object dirse = new object();
        public static readonly object ecult = new object();
        public static readonly object uyhaf = new object();
        public static readonly object uglfq = new object();
        public static readonly object reoml = new object();
        public static readonly object blckr = new object();
        public static readonly object vbrbq = new object();
        public static readonly object dmltm = new object();
        public static readonly object xubnr = new object();
        public static readonly object oweao = new object();
        public static readonly object ginwu = new object();
        public static readonly object ytehd = new object();
        public static readonly object tzjux = new object();
        public static readonly object shgkb = new object();
        public static readonly object hvrts = new object();
        public static readonly object xdbvw = new object();
        public static readonly object egcwk = new object();
        /// <summary>
        /// The class is internal, so although these fields are public they are reachable only from
        /// their own assembly or from assemblies granted access to its internals.
        /// </summary>
        public static readonly object kidqs = new object();
    }
}
