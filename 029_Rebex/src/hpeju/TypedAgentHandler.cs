/*
 * Specializes fjseh for one message type: it passes the agent type and limit to the base class,
 * and decodes packets as TMessage.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.Net;
namespace hpeju {
    internal class TypedAgentHandler<TMessage> : fjseh where TMessage : pdinx {
        
        public TypedAgentHandler(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200) : 
                base(agentType, limit) {
        }
        
        internal override fjseh.iikct nliwo(resvr<byte> packet) {
            // Decoding is handed to fjseh.izsfz with TMessage fixed, along with zoxtc and offhh.
            return fjseh.izsfz<TMessage>(packet, zoxtc, offhh);
        }
    }
}
