/*
 * Tracks one client's login progress over the ygdpu states: ysrne (nothing given), bjncf (user
 * name stored), ntkem (user set with a verifier and prompts) and cxglf (logged in). The transition
 * methods throw InvalidOperationException when called from the wrong state. Callers must therefore
 * go rlikw, then cbsmi and ioygn; or rlikw then exost; or exost alone. tbahc returns to the start
 * from any state. The setters are private, so only these methods change the fields.
 */
#pragma warning disable CS1591, CS0419
using System;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;
namespace ityul
{
    internal class egczf
    {
        private ygdpu state;
        private string userName;
        private Rebex.Net.Servers.ServerUser user;
        /// <summary>
        /// Set by cbsmi and cleared by tbahc; it may be null, since cbsmi does not check it.
        /// </summary>
        private System.Func<string, zqpvy<System.Nullable<bool>>> verifier;
        private string prompt;
        private string promptDetail;
        public ygdpu ewejb
        {
            get
            {
                return this.state;
            }

            private set
            {
                this.state = value;
            }
        }

        public string hoflp
        {
            get
            {
                return this.userName;
            }

            private set
            {
                this.userName = value;
            }
        }

        public Rebex.Net.Servers.ServerUser pyuiz
        {
            get
            {
                return this.user;
            }

            private set
            {
                this.user = value;
            }
        }

        public System.Func<string, zqpvy<System.Nullable<bool>>> fromn
        {
            get
            {
                return this.verifier;
            }

            private set
            {
                this.verifier = value;
            }
        }

        public string zyqne
        {
            get
            {
                return this.prompt;
            }

            private set
            {
                this.prompt = value;
            }
        }

        public string fhmuy
        {
            get
            {
                return this.promptDetail;
            }

            private set
            {
                this.promptDetail = value;
            }
        }

        /// <summary>
        /// True only in cxglf; ntkem does not count as logged in, even with a user set.
        /// </summary>
        public bool knswg
        {
            get
            {
                return this.ewejb == ygdpu.cxglf;
            }
        }

        /// <summary>
        /// Clears every field and is allowed from any state.
        /// </summary>
        public void tbahc()
        {
            this.ewejb = ygdpu.ysrne;
            this.hoflp = null;
            this.pyuiz = null;
            this.fromn = null;
            this.zyqne = null;
            this.fhmuy = null;
        }

        internal void rlikw(string userName)
        {
            // Allowed only at the start; a second call without tbahc throws. userName is not
            // checked for null.
            if (this.ewejb != ygdpu.ysrne)
            {
                throw new System.InvalidOperationException("Cannot change state to WaitingForPassword.");
            }

            this.ewejb = ygdpu.bjncf;
            this.hoflp = userName;
        }

        internal void cbsmi(Rebex.Net.Servers.ServerUser user, System.Func<string, zqpvy<System.Nullable<bool>>> verifier, string prompt, string promptDetail)
        {
            if (user == null)
            {
                throw new System.ArgumentNullException("user");
            }

            // The user is checked before the state, so a null user gives ArgumentNullException
            // even when the state is also wrong.
            if (this.ewejb != ygdpu.bjncf)
            {
                throw new System.InvalidOperationException("Cannot change state to WaitingForAccount.");
            }

            this.ewejb = ygdpu.ntkem;
            this.pyuiz = user;
            this.fromn = verifier;
            this.zyqne = prompt;
            this.fhmuy = promptDetail;
        }

        internal void ioygn()
        {
            // Also requires pyuiz, which cbsmi always sets; after tbahc this call throws.
            if (this.ewejb != ygdpu.ntkem || this.pyuiz == null)
            {
                throw new System.InvalidOperationException("Cannot complete MFA in this state.");
            }

            this.ewejb = ygdpu.cxglf;
        }

        internal void exost(Rebex.Net.Servers.ServerUser user)
        {
            if (user == null)
            {
                throw new System.ArgumentNullException("user");
            }

            // Accepts ysrne as well as bjncf, so a user can be logged in without an earlier rlikw.
            // It rejects ntkem, where only ioygn can finish the login.
            if (this.ewejb != ygdpu.ysrne && this.ewejb != ygdpu.bjncf)
            {
                throw new System.InvalidOperationException("Cannot change state to Logged.");
            }

            this.ewejb = ygdpu.cxglf;
            this.pyuiz = user;
        }
    }
}
#pragma warning restore
