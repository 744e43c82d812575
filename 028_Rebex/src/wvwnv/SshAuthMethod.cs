/*
 * Base for one SSH user-authentication exchange: the constants are method names a client may
 * request, ProcessMessage consumes each incoming packet, and CreateSession is used once a user is
 * established.
 */
using Rebex.Net.Protocols.Ssh;

namespace wvwnv
{
    internal abstract class SshAuthMethod
    {
        public const string MethodNone = "none";
        public const string MethodKeyboardInteractive = "keyboard-interactive";
        public const string MethodPassword = "password";
        public const string MethodPublicKey = "publickey";
        public abstract bool ProcessMessage(ggrgr messageType, eqbcw packet);
        public abstract stcxj CreateSession();
        public virtual void Reset()
        {
        }
        public virtual string UserName
        {
            get
            {
                return null;
            }
        }
    }
}
