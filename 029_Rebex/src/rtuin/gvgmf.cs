/*
 * Holds the message texts used for SSH session, channel, port forwarding, negotiation,
 * authentication, packet, compression and timeout failures as string constants. Some are composite
 * format templates with numbered placeholders, so callers must pass as many arguments as the
 * highest placeholder needs, or string.Format throws a FormatException. The private constructor
 * means the class is never instantiated and only its constants are read.
 */
namespace rtuin
{
	internal class gvgmf
	{
		/// <summary>
		/// Takes one argument, the packet; this text and the next differ only in whether the packet
		/// was unexpected or unsupported.
		/// </summary>
		public const string yanqu  = "Unexpected packet {0}.";
		public const string rsezd  = "Unsupported packet {0}.";
		public const string wkden  = "Window overflow.";
		/// <summary>
		/// Takes two arguments, and the template puts a period after each one, so an argument that
		/// already ends in a period comes out doubled, e.g. "x." formats as "x..".
		/// </summary>
		public const string xgavx  = "Cannot open channel; {0}. {1}.";
		public const string dqwuf  = "This method can only open session channels.";
		public const string pgglb  = "The channel has been closed.";
		public const string bdekm  = "The request has failed.";
		/// <summary>
		/// The request name in {0} is wrapped in single quotes by the template.
		/// </summary>
		public const string emqan  = "The '{0}' request has failed.";
		public const string ewzvy  = "The channel is not connected.";
		public const string xbgoc  = "The specified port is already forwarder.";
		public const string cehbi  = "The specified forwarding handle is no longer valid.";
		public const string mnpob  = "Unable to start port forwarding.";
		public const string lgpss  = "Unable to stop port forwarding.";
		public const string cypfs  = "Cannot change parameters that are being used for a session.";
		public const string zuwwy  = "The connection was closed by the server.";
		public const string afcny  = "The connection was aborted.";
		public const string rkziz  = "The connection was lost.";
		public const string uovej  = "The SSH connection failed.";
		public const string huswi  = "Missing read state.";
		public const string buvlj  = "Cannot perform requested operation in current session state.";
		public const string rvsph  = "Packet for non-existent channel received.";
		public const string vpaqe  = "Requested service is not implemented.";
		/// <summary>
		/// {0} receives the name of the message that arrived out of place.
		/// </summary>
		public const string jsqab  = "Unexpected {0} message received.";
		public const string fpybf  = "Duplicate SSH_MSG_NEWKEYS received.";
		public const string ngajn  = "The session has already been connected.";
		public const string smggh  = "Unsupported protocol version.";
		public const string kyfkm  = "Welcome message is too long.";
		/// <summary>
		/// {0} names the algorithm category, e.g. formatting with "cipher" gives "The client and
		/// the server have no common cipher algorithm."
		/// </summary>
		public const string wncru  = "The client and the server have no common {0} algorithm.";
		public const string ztcvk  = "Negotiation failed.";
		public const string shxok  = "The server key was rejected by the client.";
		public const string gszns  = "Already authenticated.";
		public const string swetm  = "Authentication is already in progress.";
		public const string sdtrh  = "The user must change the password first.";
		/// <summary>
		/// {0} is the server's list of supported methods, shown inside single quotes.
		/// </summary>
		public const string vqatw  = "No suitable authentication method is supported. Supported methods: '{0}'.";
		public const string fiqci  = "Interactive authentication announced but rejected.";
		/// <summary>
		/// {0} lists the further methods the server still requires after a partial success.
		/// </summary>
		public const string wslsx  = "Authentication was partially successful, but server requires additional authentication with: '{0}'.";
		/// <summary>
		/// Takes two arguments in this order: the prompt text, then the pass number. The message
		/// directs the user to the AuthenticationRequest event.
		/// </summary>
		public const string ikshx  = "Authentication prompt '{0}' (pass {1}) cannot be answered programmatically. Use AuthenticationRequest event instead.";
		public const string mbaql  = "Interactive authentication cannot continue due to missing request handler.";
		public const string knqsq  = "Authentication canceled.";
		public const string xizka  = "Authentication attempt rejected by the server.";
		public const string xcolb  = "Either private key or password must be specified.";
		public const string cmzoz  = "Error while sending packet.";
		public const string cvjow  = "Error while receiving data.";
		public const string mhhjo  = "Host key algorithm mismatch.";
		public const string nggcj  = "Server signature is not valid.";
		public const string rfewq  = "Missing algorithm.";
		public const string atddr  = "Unsupported host key algorithm.";
		public const string wfqzo  = "Unsupported hash algorithm.";
		public const string almja  = "Invalid Base-64 encoding.";
		public const string dpelj  = "A supplied password or user name is incorrect.";
		public const string gedwz  = "A supplied user name not accepted by the server.";
		public const string slffg  = "Supplied credentials not accepted by the server.";
		public const string yzpvp  = "A public key corresponding to the supplied private key was not accepted by the server or the user name is incorrect.";
		public const string kyvip  = "The password was not changed because the new password was not acceptable.";
		public const string invfg  = "The password has not been changed. Either password changing was not supported, or the old password was bad.";
		public const string fogzn  = "Password was changed but authentication was failed for another reason.";
		public const string icmaz  = "Unsupported GSSAPI mechanism.";
		public const string aects  = "The target hostname needs to be specified.";
		public const string okwhj  = "None of the specified GSSAPI algorithms is supported.";
		public const string ffixg  = "GSSAPI authentication refused by the server.";
		public const string ytors  = "GSSAPI authentication failed.";
		public const string qltqf  = "Invalid decoder state.";
		public const string jteaa  = "Unexpected decoder error.";
		/// <summary>
		/// {0} is the length in bytes; this text is for received packets, and the next one is for
		/// packets being sent.
		/// </summary>
		public const string tgmyh  = "Received a packet that is too long - {0} bytes.";
		public const string wjvum  = "Attempt to send a packet that is too long - {0} bytes.";
		public const string ohdaw  = "Received invalid packet.";
		public const string izucf  = "Received invalid data packet.";
		public const string vzpxl  = "Message authentication code is invalid.";
		public const string vrqro  = "The operation was not completed within the specified time limit.";
		/// <summary>
		/// These four texts give hints for when the peer turns out not to be an SSH server.
		/// </summary>
		public const string otwsf = "Rebex SFTP/SSH does not support FTP or FTP/SSL protocol. Use Rebex FTP/SSL component instead.";
		public const string guhbp = "Rebex SFTP/SSH does not support SMTP protocol. Use Rebex Secure Mail component instead.";
		public const string mwbwr = "The connection was closed by the server. Make sure you are connecting to an SSH or SFTP server.";
		public const string pcicr = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an SSH or SFTP server.";
		public const string qmdbl = "Unsupported compression stream.";
		public const string tpccq = "Error while compressing data.";
		public const string likjj = "Error while decompressing data.";
		public const string gfyvf = "Error while decrypting data.";
		public const string nycus = "Not connected to the server.";
		public const string zzjto = "Diffie-Hellman prime received from the server is considered weak.";
		public const string pnsle = "Error while checking server key.";
		/// <summary>
		/// Takes three arguments in this order: which side's key it is, the key's actual bit size,
		/// and the required minimum in bits.
		/// </summary>
		public const string omxoj = "The {0}'s RSA key ({1} bits) is weaker than expected minimum ({2} bits).";
		public const string qixjq = "Private key is not supported by the server.";

		/// <summary>
		/// A private constructor with no other constructors means no instance can be created
		/// outside this class.
		/// </summary>
		private gvgmf()
		{
		}
	}
}
