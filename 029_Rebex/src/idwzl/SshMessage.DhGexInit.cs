/*
 * Defines SSH protocol message objects for user authentication, channel requests and channel
 * opening, global requests, and Diffie-Hellman and ECDH key exchange. Most classes derive from
 * ugxos, pass a vrked message code to its constructor and write their payload in the override
 * mpcdp. Each also offers a constructor that reads the same fields from an hhquf in the same
 * order, so a class's writer and reader must change together. ChannelRequestMessage and
 * WindowAdjustMessage instead derive from ChannelMessageBase and write through WritePayload.
 * Reader failures of type oygnw are rethrown as SshException carrying zkluw.srvih and the inner
 * exception, and static factory methods build outgoing requests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace idwzl {
	/// <summary>
	/// Holds one authentication request whose trailing fields depend on the method name; only the
	/// fields of that method are set and the others stay null.
	/// </summary>
	internal class UserAuthRequestMessage : ugxos {
		string userName;
		string serviceName;
		string methodName;
		string password;
		string newPassword;
		string[] submethods;
		string keyAlgorithm;
		byte[] publicKeyBlob;
		byte[] signature;
		ObjectIdentifier[] mechanisms;
		byte[] mic;
		/// <summary>
		/// Writes user, service and method name, then the method-specific fields. Every listed case
		/// returns, so a method name of "none", null or any name not in the switch falls through
		/// and writes the literal "none" with nothing after it.
		/// </summary>
		protected override void mpcdp(hhquf writer) {
			writer.lpcqv(userName);
			writer.lpcqv(serviceName);
			string method;
			if ((method = methodName) != null) {
				switch (method) {
				case "password":
					writer.lpcqv(methodName);
					// The flag tells the reader whether a new password follows; it is true exactly
					// when newPassword is set, matching the conditional write below.
					writer.epaot(!(newPassword == null));
					writer.lpcqv(password);
					if (newPassword != null) {
						writer.lpcqv(newPassword);
					}
					return;
				case "publickey":
					writer.lpcqv(methodName);
					// The flag is true only when a signature is present; without one the message
					// carries just the algorithm and key blob, and the signature is appended only
					// when the flag is set.
					writer.epaot(!(signature == null));
					writer.lpcqv(keyAlgorithm);
					writer.xvpil(publicKeyBlob);
					if (signature != null) {
						writer.xvpil(signature);
					}
					return;
				case "keyboard-interactive":
					writer.lpcqv(methodName);
					// Keyboard-interactive sends an empty string in the slot before the submethod
					// list.
					writer.lpcqv("");
					writer.obvgv(submethods);
					return;
				case "gssapi-keyex":
					writer.lpcqv(methodName);
					writer.xvpil(mic);
					return;
				case "gssapi-with-mic":
					writer.lpcqv(methodName);
					// Mechanisms go out as a count followed by each object identifier's encoded
					// bytes; mechanisms must be non-null here because its Length is read directly.
					writer.wppfx(mechanisms.Length);
					foreach (ObjectIdentifier oid in mechanisms) {
						writer.xvpil(oid.Encode());
					}
					return;
				}
			}

			writer.lpcqv("none");
		}

		public UserAuthRequestMessage(string user, string service) : base(vrked.nwvef) {
			userName = user;
			serviceName = service;
			// A user and service alone produce a "none" request, which mpcdp writes as the bare
			// method name.
			methodName = "none";
		}

		/// <summary>
		/// Builds on the "none" constructor, then overwrites the method name and sets the mechanism
		/// list.
		/// </summary>
		public static UserAuthRequestMessage CreateGssapiWithMic(string user, string service, ObjectIdentifier[] supportedMechanisms) {
			UserAuthRequestMessage message;
			message = new UserAuthRequestMessage(user, service);
			message.methodName = "gssapi-with-mic";
			message.mechanisms = supportedMechanisms;
			return message;
		}

		public UserAuthRequestMessage(string user, string service, string userPassword) : base(vrked.nwvef) {
			userName = user;
			serviceName = service;
			methodName = "password";
			password = userPassword;
		}

		public UserAuthRequestMessage(string user, string service, byte[] micToken) : base(vrked.nwvef) {
			userName = user;
			serviceName = service;
			methodName = "gssapi-keyex";
			mic = micToken;
		}

		public UserAuthRequestMessage(string user, string service, string[] requestedSubmethods) : base(vrked.nwvef) {
			userName = user;
			serviceName = service;
			methodName = "keyboard-interactive";
			submethods = requestedSubmethods;
		}

		public UserAuthRequestMessage(string user, string service, string algorithm, byte[] keyBlob, byte[] keySignature) : base(vrked.nwvef) {
			userName = user;
			serviceName = service;
			methodName = "publickey";
			keyAlgorithm = algorithm;
			publicKeyBlob = keyBlob;
			signature = keySignature;
		}

		/// <summary>
		/// Reads user, service and method name, then only the fields of a recognised method; for
		/// "none", "keyboard-interactive" or any other name nothing more is read and the
		/// method-specific properties stay null.
		/// </summary>
		public UserAuthRequestMessage(hhquf reader) : base(vrked.nwvef) {
			try {
				userName = reader.sehti();
				serviceName = reader.sehti();
				methodName = reader.sehti();
				string method;
				if ((method = methodName) != null) {
					int count;
					switch (method) {
					case "password":
						bool hasNewPassword;
						// The boolean comes before the password, and only a true value makes the
						// reader take a second string as the new password.
						hasNewPassword = reader.bvvff();
						password = reader.sehti();
						if (hasNewPassword) {
							newPassword = reader.sehti();
						}
						break;
					case "publickey":
						bool hasSignature;
						// When the flag is false the request carries no signature and Signature
						// stays null after parsing.
						hasSignature = reader.bvvff();
						keyAlgorithm = reader.sehti();
						publicKeyBlob = reader.wziyd();
						if (hasSignature) {
							signature = reader.wziyd();
						}
						break;
					case "gssapi-keyex":
						mic = reader.wziyd();
						break;
					case "gssapi-with-mic":
						// The count is capped at 255 before the array is allocated, which bounds
						// the array size taken from the packet; a count of 256 throws, while 255
						// is accepted.
						count = (int)reader.tgshv();
						if (count > byte.MaxValue) {
							throw new SshException(false, zkluw.srvih, "Received authentication packet with too many GSSAPI mechanisms.").xoipn();
						}
						mechanisms = new ObjectIdentifier[count];
						// i indexes the array while count runs down to zero, so exactly the
						// announced number of encoded identifiers is read and parsed.
						for (int i = 0; count > 0; count--, i++) {
							byte[] encoded;
							encoded = reader.wziyd();
							mechanisms[i] = ObjectIdentifier.Parse(encoded);
						}
						break;
					}
				}
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		public string UserName {
			get {
				return userName;
			}
		}

		public string ServiceName {
			get {
				return serviceName;
			}
		}

		public string MethodName {
			get {
				return methodName;
			}
		}

		public string Password {
			get {
				return password;
			}
		}

		public string NewPassword {
			get {
				return newPassword;
			}
		}

		public string KeyAlgorithm {
			get {
				return keyAlgorithm;
			}
		}

		public byte[] PublicKeyBlob {
			get {
				return publicKeyBlob;
			}
		}

		public byte[] Signature {
			get {
				return signature;
			}
		}

		public byte[] Mic {
			get {
				return mic;
			}
		}

		/// <summary>
		/// Null unless the request was built or parsed as "gssapi-with-mic".
		/// </summary>
		public IEnumerable<ObjectIdentifier> Mechanisms {
			get {
				return mechanisms;
			}
		}
	}

	/// <summary>
	/// Carries the methods the other side may try next and whether the previous step partly
	/// succeeded; the list is written before the flag and read in the same order.
	/// </summary>
	internal class UserAuthFailureMessage : ugxos {
		IEnumerable<string> methods;
		bool partialSuccess;
		protected override void mpcdp(hhquf writer) {
			writer.obvgv(methods);
			writer.epaot(partialSuccess);
		}

		public UserAuthFailureMessage(hhquf reader) : base(vrked.huwbl) {
			try {
				methods = reader.lblqi();
				partialSuccess = reader.bvvff();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		/// <summary>
		/// A null method list becomes an empty array so mpcdp always has a sequence to write.
		/// </summary>
		public UserAuthFailureMessage(bool partial, IEnumerable<string> allowedMethods) : base(vrked.huwbl) {
			if (allowedMethods == null) {
				methods = new string[0];
			} else {
				methods = allowedMethods;
			}

			partialSuccess = partial;
		}

		public IEnumerable<string> Methods {
			get {
				return methods;
			}
		}

		public bool PartialSuccess {
			get {
				return partialSuccess;
			}
		}
	}

	/// <summary>
	/// Has no payload; only the message code passed to the base constructor identifies it.
	/// </summary>
	internal class UserAuthSuccessMessage : ugxos {
		protected override void mpcdp(hhquf writer) {
		}

		public UserAuthSuccessMessage() : base(vrked.yvafd) {
		}
	}

	internal class UserAuthBannerMessage : ugxos {
		private string message;
		/// <summary>
		/// The banner text is followed by an empty string in the second slot.
		/// </summary>
		protected override void mpcdp(hhquf writer) {
			writer.lpcqv(message);
			writer.lpcqv("");
		}

		public UserAuthBannerMessage(hhquf reader) : base(vrked.vecan) {
			try {
				message = reader.sehti();
				// The second string is read only to move past it and is then discarded.
				reader.sehti();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		public UserAuthBannerMessage(string bannerMessage) : base(vrked.vecan) {
			message = bannerMessage;
		}

		public string Message {
			get {
				return message;
			}
		}
	}

	/// <summary>
	/// Returns the algorithm name and key blob, written as a string and then a byte block in that
	/// order.
	/// </summary>
	internal class UserAuthPublicKeyOkMessage : ugxos {
		string keyAlgorithm;
		byte[] publicKeyBlob;

		protected override void mpcdp(hhquf writer) {
			writer.lpcqv(keyAlgorithm);
			writer.xvpil(publicKeyBlob);
		}

		public UserAuthPublicKeyOkMessage(hhquf reader) : base(vrked.zjuai) {
			try {
				keyAlgorithm = reader.sehti();
				publicKeyBlob = reader.wziyd();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		public UserAuthPublicKeyOkMessage(string algorithm, byte[] keyBlob) : base(vrked.zjuai) {
			keyAlgorithm = algorithm;
			publicKeyBlob = keyBlob;
		}
	}

	internal class UserAuthInfoRequestMessage : ugxos {
		string name;
		string instruction;
		string languageTag;
		string[] prompts;
		bool[] echos;

		/// <summary>
		/// Writes name and instruction, an empty string in place of languageTag, the prompt count,
		/// then each prompt with its echo flag. echos must be at least as long as prompts; the
		/// building constructor enforces equal lengths, and the parser fills both arrays from one
		/// loop.
		/// </summary>
		protected override void mpcdp(hhquf writer) {
			writer.lpcqv(name);
			writer.lpcqv(instruction);
			writer.lpcqv("");
			int count;
			count = prompts.Length;
			writer.mxqyc((uint)count);
			for (int i = 0; i < count; i++) {
				string prompt;
				prompt = prompts[i];
				// A null prompt goes out as an empty string, so the number of entries always
				// matches the count written above.
				if (prompt == null) {
					prompt = "";
				}
				writer.lpcqv(prompt);
				writer.epaot(echos[i]);
			}
		}

		public UserAuthInfoRequestMessage(hhquf reader) : base(vrked.zjuai) {
			try {
				name = reader.sehti();
				instruction = reader.sehti();
				languageTag = reader.sehti();
				int count;
				// The count is cast to int, and a value that is negative after the cast is
				// rejected before the loop.
				count = (int)reader.tgshv();
				if (count < 0) {
					throw new SshException(false, zkluw.srvih, "Received authentication packet with invalid number of prompts.").xoipn();
				}
				List<string> promptList = new List<string>();
				List<bool> echoList = new List<bool>();
				// Each prompt is immediately followed by its echo flag, so both lists grow
				// together and end with equal length.
				for (int i = 0; i < count; i++) {
					promptList.Add(reader.sehti());
					echoList.Add(reader.bvvff());
				}
				prompts = promptList.ToArray();
				echos = echoList.ToArray();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		/// <summary>
		/// languageTag is always empty for locally built requests, and mismatched prompt and echo
		/// arrays throw SshException with zkluw.lvuzk.
		/// </summary>
		public UserAuthInfoRequestMessage(string requestName, string requestInstruction, string[] requestPrompts, bool[] requestEchos) : base(vrked.zjuai) {
			name = requestName;
			instruction = requestInstruction;
			languageTag = "";
			prompts = requestPrompts;
			echos = requestEchos;
			if (prompts.Length != echos.Length) {
				throw new SshException(false, zkluw.lvuzk, "Number of prompts and echos mismatch.");
			}
		}

		public string Name {
			get {
				return name;
			}
		}

		public string Instruction {
			get {
				return instruction;
			}
		}

		public string[] Prompts {
			get {
				return prompts;
			}
		}

		public bool[] Echos {
			get {
				return echos;
			}
		}
	}

	/// <summary>
	/// Carries answers to keyboard-interactive prompts as a count followed by one string per
	/// answer.
	/// </summary>
	internal class UserAuthInfoResponseMessage : ugxos {
		string[] responses;
		protected override void mpcdp(hhquf writer) {
			// responses must be non-null here; calling the params constructor with no arguments
			// supplies an empty array, giving a count of zero.
			writer.mxqyc((uint)responses.Length);
			for (int i = 0; i < responses.Length; i++) {
				writer.lpcqv(responses[i]);
			}
		}

		/// <summary>
		/// Lets a subclass skip the responses array, so responses stays null when this constructor
		/// is used.
		/// </summary>
		protected UserAuthInfoResponseMessage() : base(vrked.wxayg) {
		}

		public UserAuthInfoResponseMessage(hhquf reader) : base(vrked.wxayg) {
			try {
				int count;
				count = (int)reader.tgshv();
				if (count < 0) {
					throw new SshException(false, zkluw.srvih, "Received authentication packet with invalid number of responses.").xoipn();
				}
				List<string> responseList = new List<string>();
				for (int i = 0; i < count; i++) {
					responseList.Add(reader.sehti());
				}
				responses = responseList.ToArray();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		public UserAuthInfoResponseMessage(params string[] answers) : base(vrked.wxayg) {
			responses = answers;
		}

		public string[] Responses {
			get {
				return responses;
			}
		}
	}

	/// <summary>
	/// Sends exactly one answer. It overrides mpcdp to write a count of 1 and the single string,
	/// and it leaves the inherited responses null, so Responses returns null for it.
	/// </summary>
	internal class SingleUserAuthInfoResponseMessage : UserAuthInfoResponseMessage {
		string response;
		protected override void mpcdp(hhquf writer) {
			writer.mxqyc(1u);
			writer.lpcqv(response);
		}

		public SingleUserAuthInfoResponseMessage(string answer) {
			response = answer;
		}
	}

	/// <summary>
	/// Base for channel messages that carry their vrked code and write their own payload through
	/// WritePayload, without deriving from ugxos.
	/// </summary>
	internal abstract class ChannelMessageBase {
		readonly vrked messageType;
		public abstract void WritePayload(hhquf writer);

		public vrked MessageType {
			get {
				return messageType;
			}
		}

		protected ChannelMessageBase(vrked type) {
			messageType = type;
		}
	}

	/// <summary>
	/// Holds one channel request; which optional properties matter depends on RequestType, and each
	/// factory method sets only the ones its request type uses.
	/// </summary>
	internal class ChannelRequestMessage : ChannelMessageBase, ixljk {
		Encoding encoding;
		string requestType;
		bool wantReply;
		int exitStatus;
		string argument;
		int columns;
		int rows;
		string terminalModes;
		int breakLength;
		/// <summary>
		/// Filled only by the parse constructor for "exit-status"; WritePayload sends ExitStatus
		/// instead, so a parsed code is kept here and not in ExitStatus.
		/// </summary>
		uint receivedExitStatus;
		string signalName;
		bool coreDumped;
		string errorMessage;
		public string RequestType {
			get {
				return requestType;
			}

			private set {
				requestType = value;
			}
		}

		public bool WantReply {
			get {
				return wantReply;
			}

			private set {
				wantReply = value;
			}
		}

		public int ExitStatus {
			get {
				return exitStatus;
			}

			private set {
				exitStatus = value;
			}
		}

		public string Argument {
			get {
				return argument;
			}

			private set {
				argument = value;
			}
		}

		public int Columns {
			get {
				return columns;
			}

			private set {
				columns = value;
			}
		}

		public int Rows {
			get {
				return rows;
			}

			private set {
				rows = value;
			}
		}

		public string TerminalModes {
			get {
				return terminalModes;
			}

			private set {
				terminalModes = value;
			}
		}

		public int BreakLength {
			get {
				return breakLength;
			}

			private set {
				breakLength = value;
			}
		}

		public uint ReceivedExitStatus {
			get {
				return receivedExitStatus;
			}

			private set {
				receivedExitStatus = value;
			}
		}

		public string SignalName {
			get {
				return signalName;
			}

			private set {
				signalName = value;
			}
		}

		public bool CoreDumped {
			get {
				return coreDumped;
			}

			private set {
				coreDumped = value;
			}
		}

		public string ErrorMessage {
			get {
				return errorMessage;
			}

			private set {
				errorMessage = value;
			}
		}
		/// <summary>
		/// Writes the type and reply flag, then Argument when it is set, then type-specific
		/// numbers. With an encoding the argument goes out as that encoding's bytes through xvpil,
		/// otherwise as a string through lpcqv; CreateExec is the only factory that sets encoding.
		/// </summary>
		public override void WritePayload(hhquf writer) {
			writer.lpcqv(RequestType);
			writer.epaot(WantReply);
			if (Argument != null) {
				if (encoding == null) {
					writer.lpcqv(Argument);
				} else {
					writer.xvpil(encoding.GetBytes(Argument));
				}
			}
			string type;
			if ((type = RequestType) != null) {
				switch (type) {
				case "pty-req":
					writer.wppfx(Columns);
					writer.wppfx(Rows);
					// Pixel dimensions are derived from the character grid at 8 by 16 pixels per
					// cell; 80 columns and 24 rows give 640 by 384.
					writer.wppfx(Columns * 8);
					writer.wppfx(Rows * 16);
					// Terminal modes follow the four sizes; the terminal type was already written
					// as Argument before the switch.
					writer.lpcqv(TerminalModes);
					return;
				case "window-change":
					writer.wppfx(Columns);
					// Same geometry as "pty-req" but without the terminal type or modes, since
					// CreateWindowChange sets no Argument.
					writer.wppfx(Rows);
					writer.wppfx(Columns * 8);
					writer.wppfx(Rows * 16);
					return;
				case "break":
					writer.wppfx(BreakLength);
					return;
				case "exit-status":
					writer.wppfx(ExitStatus);
					return;
				}
			}
		}

		//parse constructor
		public ChannelRequestMessage(hhquf reader) : base(vrked.izxzl) {
			// Reads the type and reply flag, then fields by type; unknown types read nothing
			// further. For "pty-req" only the terminal type, columns and rows are read, and for
			// "window-change" the two pixel sizes are read and dropped.
			try {
				RequestType = reader.sehti();
				WantReply = reader.bvvff();
				string type;
				if ((type = RequestType) != null) {
					switch (type) {
					case "shell":
						break;
					case "exec":
					case "subsystem":
						Argument = reader.sehti();
						break;
					case "pty-req":
						Argument = reader.sehti();
						Columns = (int)reader.tgshv();
						Rows = (int)reader.tgshv();
						break;
					case "window-change":
						Columns = (int)reader.tgshv();
						Rows = (int)reader.tgshv();
						reader.tgshv();
						reader.tgshv();
						break;
					case "exit-status":
						// Stored as a uint in ReceivedExitStatus, unlike the int ExitStatus used
						// for sending.
						ReceivedExitStatus = reader.vpqdv();
						break;
					case "exit-signal":
						SignalName = reader.sehti();
						CoreDumped = reader.bvvff();
						ErrorMessage = reader.sehti();
						break;
					}
				}
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		//request constructor
		ChannelRequestMessage(string type, bool reply) : base(vrked.izxzl) {
			RequestType = type;
			WantReply = reply;
		}

		/// <summary>
		/// Subsystem requests ask for a reply and carry the subsystem name as the argument.
		/// </summary>
		public static ChannelRequestMessage CreateSubsystem(string subsystem) {
			ChannelRequestMessage request;
			request = new ChannelRequestMessage("subsystem", true);
			request.Argument = subsystem;
			return request;
		}

		/// <summary>
		/// Window changes ask for no reply.
		/// </summary>
		public static ChannelRequestMessage CreateWindowChange(int columnCount, int rowCount) {
			ChannelRequestMessage request;
			request = new ChannelRequestMessage("window-change", false);
			request.Columns = columnCount;
			request.Rows = rowCount;
			return request;
		}

		public static ChannelRequestMessage CreatePtyRequest(string terminalType, int columnCount, int rowCount, string modes) {
			ChannelRequestMessage request;
			request = new ChannelRequestMessage("pty-req", true);
			request.Argument = terminalType;
			request.Columns = columnCount;
			request.Rows = rowCount;
			request.TerminalModes = modes;
			request.WantReply = true;
			return request;
		}

		public static ChannelRequestMessage CreateShell() {
			ChannelRequestMessage request;
			request = new ChannelRequestMessage("shell", true);
			return request;
		}

		/// <summary>
		/// commandEncoding may be null, in which case WritePayload writes the command with lpcqv
		/// instead of as encoded bytes.
		/// </summary>
		public static ChannelRequestMessage CreateExec(string command, Encoding commandEncoding) {
			ChannelRequestMessage request;
			request = new ChannelRequestMessage("exec", true);
			request.Argument = command;
			request.encoding = commandEncoding;
			return request;
		}

		public static ChannelRequestMessage CreateBreak(int length) {
			ChannelRequestMessage request;
			request = new ChannelRequestMessage("break", false);
			request.BreakLength = length;
			return request;
		}

		public static ChannelRequestMessage CreateExitStatus(int status) {
			ChannelRequestMessage request;
			request = new ChannelRequestMessage("exit-status", false);
			request.ExitStatus = status;
			return request;
		}
	}

	/// <summary>
	/// Grants the peer more window space; the payload is the single unsigned count given to the
	/// constructor.
	/// </summary>
	internal class WindowAdjustMessage : ChannelMessageBase {
		readonly uint bytesToAdd;

		public override void WritePayload(hhquf writer) {
			writer.mxqyc(bytesToAdd);
		}

		public WindowAdjustMessage(uint bytes) : base(vrked.nppuj) {
			bytesToAdd = bytes;
		}
	}

	/// <summary>
	/// Holds a connection-wide request whose request-specific bytes are kept raw in data and
	/// written after the name and reply flag.
	/// </summary>
	internal class GlobalRequestMessage : ugxos {
		string requestName;
		bool wantReply;
		byte[] data;
		protected override void mpcdp(hhquf writer) {
			writer.lpcqv(requestName);
			writer.epaot(wantReply);
			writer.agczq(data);
		}

		public string RequestName {
			get {
				return requestName;
			}
		}

		public bool WantReply {
			get {
				return wantReply;
			}
		}

		/// <summary>
		/// Each call wraps data in a new hhquf, so each caller gets its own reader over the stored
		/// bytes.
		/// </summary>
		public hhquf GetDataReader() {
			return new hhquf(data);
		}

		//parse constructor
		public GlobalRequestMessage(hhquf reader) : base(vrked.urkou) {
			try {
				requestName = reader.sehti();
				wantReply = reader.bvvff();
				// Request-specific data is read with szlrc, matching agczq in mpcdp.
				data = reader.szlrc();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		//constructor
		GlobalRequestMessage(string name, bool reply, byte[] requestData) : base(vrked.urkou) {
			requestName = name;
			wantReply = reply;
			data = requestData;
		}

		/// <summary>
		/// Encodes the address and then the port into a separate buffer whose bytes become the
		/// request data, and asks for a reply.
		/// </summary>
		public static GlobalRequestMessage CreateTcpIpForward(string address, int port) {
			var buffer = new hhquf();
			buffer.lpcqv(address);
			buffer.wppfx(port);
			return new GlobalRequestMessage("tcpip-forward", true, buffer.dwtxh());
		}

		public static GlobalRequestMessage CreateCancelTcpIpForward(string address, int port) {
			var buffer = new hhquf();
			buffer.lpcqv(address);
			buffer.wppfx(port);
			return new GlobalRequestMessage("cancel-tcpip-forward", true, buffer.dwtxh());
		}
	}

	/// <summary>
	/// Has no payload; the reading constructor ignores its reader and takes code tbdol, while the
	/// parameterless one takes xvcek.
	/// </summary>
	internal class EmptyReplyMessage : ugxos {
		protected override void mpcdp(hhquf writer) {
		}

		public EmptyReplyMessage(hhquf reader) : base(vrked.tbdol) {
		}

		public EmptyReplyMessage() : base(vrked.xvcek) {
		}
	}

	internal class RequestSuccessMessage : ugxos {
		byte[] data;
		/// <summary>
		/// data is optional, and when it is absent nothing follows the message code.
		/// </summary>
		protected override void mpcdp(hhquf writer) {
			if (data != null) {
				writer.agczq(data);
			}
		}

		public RequestSuccessMessage(hhquf reader) : base(vrked.sswhe) {
			try {
				data = reader.szlrc();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		/// <summary>
		/// Encodes just the port as the reply data.
		/// </summary>
		public RequestSuccessMessage(int port) : base(vrked.sswhe) {
			var buffer = new hhquf();
			buffer.wppfx(port);
			data = buffer.dwtxh();
		}

		public RequestSuccessMessage() : base(vrked.sswhe) {
		}
	}

	/// <summary>
	/// Describes a channel open; the four address fields exist only for "direct-tcpip" and
	/// "forwarded-tcpip" channels.
	/// </summary>
	internal class ChannelOpenMessage : ugxos {
		string channelType;
		int senderChannel;
		uint initialWindowSize;
		uint maximumPacketSize;
		string connectedAddress;
		int connectedPort;
		string originatorAddress;
		int originatorPort;
		public string ConnectedAddress {
			get {
				return connectedAddress;
			}
		}

		public int ConnectedPort {
			get {
				return connectedPort;
			}
		}

		protected override void mpcdp(hhquf writer) {
			writer.lpcqv(channelType);
			writer.wppfx(senderChannel);
			writer.mxqyc(initialWindowSize);
			writer.mxqyc(maximumPacketSize);
			string type;
			if ((type = channelType) != null) {
				// Any other type, including "session", ends the payload after the maximum packet
				// size, and a null type also writes nothing more.
				if (!(type == "direct-tcpip")) {
					if (type != "forwarded-tcpip") {
						return;
					}
				}
				writer.lpcqv(connectedAddress);
				writer.wppfx(connectedPort);
				writer.lpcqv(originatorAddress);
				writer.wppfx(originatorPort);
			}
		}

		//parse constructor
		public ChannelOpenMessage(hhquf reader) : base(vrked.tbdol) {
			try {
				channelType = reader.sehti();
				senderChannel = (int)reader.tgshv();
				initialWindowSize = reader.vpqdv();
				maximumPacketSize = reader.vpqdv();
				string type;
				if ((type = channelType) != null) {
					if (type == "direct-tcpip" || type == "forwarded-tcpip") {
						connectedAddress = reader.sehti();
						connectedPort = (int)reader.tgshv();
						originatorAddress = reader.sehti();
						originatorPort = (int)reader.tgshv();
					}
				}
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		//constructor
		public ChannelOpenMessage(string type, int sender, uint windowSize, uint packetSize) : base(vrked.tbdol) {
			channelType = type;
			senderChannel = sender;
			initialWindowSize = windowSize;
			maximumPacketSize = packetSize;
		}

		//extended constructor
		public ChannelOpenMessage(string type, int sender, uint windowSize, uint packetSize, string address, int port, System.Net.IPEndPoint originator) : this(type, sender, windowSize, packetSize) {
			connectedAddress = address;
			connectedPort = port;
			// The originator address is sent in the text form given by IPAddress.ToString, and
			// originator must be non-null.
			originatorAddress = originator.Address.ToString();
			originatorPort = originator.Port;
		}
		public string ChannelTypeName {
			get {
				return channelType;
			}
		}

		public int SenderChannel {
			get {
				return senderChannel;
			}
		}

		public uint InitialWindowSize {
			get {
				return initialWindowSize;
			}
		}

		public uint MaximumPacketSize {
			get {
				return maximumPacketSize;
			}
		}
		/// <summary>
		/// Maps the type name to SshChannelType; a null or unrecognised name yields the value cast
		/// from 255 instead of one of the three named members.
		/// </summary>
		public SshChannelType ChannelType {
			get {
				string type;
				if ((type = channelType) != null) {
					switch (type) {
					case "session":
						return SshChannelType.Session;
					case "direct-tcpip":
						return SshChannelType.DirectTcpIp;
					case "forwarded-tcpip":
						return SshChannelType.ForwardedTcpIp;
					}
				}

				return (SshChannelType)255;
			}
		}
	}

	/// <summary>
	/// Confirms an open channel with recipient and sender channel numbers followed by window and
	/// packet sizes, in the same order for writing and reading.
	/// </summary>
	internal class ChannelOpenConfirmationMessage : ugxos {
		int recipientChannel;
		int senderChannel;
		uint initialWindowSize;
		uint maximumPacketSize;
		protected override void mpcdp(hhquf writer) {
			writer.wppfx(recipientChannel);
			writer.wppfx(senderChannel);
			writer.mxqyc(initialWindowSize);
			writer.mxqyc(maximumPacketSize);
		}

		public ChannelOpenConfirmationMessage(hhquf reader) : base(vrked.nvdcu) {
			try {
				recipientChannel = (int)reader.tgshv();
				senderChannel = (int)reader.tgshv();
				initialWindowSize = reader.vpqdv();
				maximumPacketSize = reader.vpqdv();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		public ChannelOpenConfirmationMessage(int recipient, int sender, uint windowSize, uint packetSize) : base(vrked.nvdcu) {
			recipientChannel = recipient;
			senderChannel = sender;
			initialWindowSize = windowSize;
			maximumPacketSize = packetSize;
		}

		public int RecipientChannel {
			get {
				return recipientChannel;
			}
		}

		public int SenderChannel {
			get {
				return senderChannel;
			}
		}

		public uint InitialWindowSize {
			get {
				return initialWindowSize;
			}
		}

		public uint MaximumPacketSize {
			get {
				return maximumPacketSize;
			}
		}
	}

	/// <summary>
	/// Refuses a channel open with a reason code and description; the reason code goes over the
	/// wire as its integer value.
	/// </summary>
	internal class ChannelOpenFailureMessage : ugxos {
		int recipientChannel;
		fevry reasonCode;
		string description;
		protected override void mpcdp(hhquf writer) {
			writer.wppfx(recipientChannel);
			writer.wppfx((int)reasonCode);
			writer.lpcqv(description);
			// An empty string follows the description in the final slot, and the reader reads past
			// it.
			writer.lpcqv("");
		}

		public ChannelOpenFailureMessage(hhquf reader) : base(vrked.hnnvk) {
			try {
				recipientChannel = (int)reader.tgshv();
				reasonCode = (fevry)reader.tgshv();
				description = reader.sehti();
				reader.sehti();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		public ChannelOpenFailureMessage(int recipient, fevry reason, string text) : base(vrked.hnnvk) {
			recipientChannel = recipient;
			reasonCode = reason;
			description = text;
		}

		public int RecipientChannel {
			get {
				return recipientChannel;
			}
		}

		public fevry ReasonCode {
			get {
				return reasonCode;
			}
		}

		public string Description {
			get {
				return description;
			}
		}
		/// <summary>
		/// Combines a fixed prefix with GetReasonText.
		/// </summary>
		public override string ToString() {
			return "Unable to open channel. " + GetReasonText();
		}

		/// <summary>
		/// Starts from a fixed text for the four known reason codes, or "Error code N." otherwise.
		/// It then appends the description only when that is shorter than 64 characters and adds a
		/// period if the result lacks one. A connect failure with description "Connection refused"
		/// gives "Connect failed. Connection refused.", while a 70-character description is left
		/// out.
		/// </summary>
		public string GetReasonText() {
			string text;
			switch (reasonCode) {
			case fevry.tnnka: {
					text = "Administratively prohibited.";
					break;
				}
			case fevry.oauxw: {
					text = "Connect failed.";
					break;
				}
			case fevry.psppr: {
					text = "Resource shortage.";
					break;
				}
			case fevry.gigpl: {
					text = "Unknown channel type.";
					break;
				}
			default: {
					text = "Error code " + reasonCode + ".";
					break;
				}
			}

			if (description.Length < 64) {
				text = text + " " + description;
				if (!text.EndsWith(".", StringComparison.Ordinal)) {
					text += ".";
				}
			}

			return text;
		}
	}

	/// <summary>
	/// Base for key-exchange messages whose whole payload is one multiple-precision integer kept as
	/// raw bytes.
	/// </summary>
	internal abstract class SingleMpIntMessage : ugxos {
		byte[] value;
		protected override void mpcdp(hhquf writer) {
			writer.nrkrw(value);
		}

		//parse constructor
		protected virtual void ReadPayload(hhquf reader) {
			// Reading goes through this virtual method, which the base constructor calls, so an
			// override runs before the derived class's constructor body.
			try {
				value = reader.qmvyd();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		/// <summary>
		/// Passes the message code up first, then parses the value through ReadPayload.
		/// </summary>
		public SingleMpIntMessage(hhquf reader, vrked type) : base(type) {
			ReadPayload(reader);
		}

		public SingleMpIntMessage(byte[] mpint, vrked type) : base(type) {
			value = mpint;
		}

		public byte[] Value {
			get {
				return value;
			}
		}
	}

	/// <summary>
	/// Carries the initiator's value as the single integer under message code gocyw, which
	/// KexEcdhInitMessage shares.
	/// </summary>
	internal class KexDhInitMessage : SingleMpIntMessage {
		public KexDhInitMessage(hhquf reader) : base(reader, vrked.gocyw) {
		}

		public KexDhInitMessage(byte[] mpint) : base(mpint, vrked.gocyw) {
		}
	}

	/// <summary>
	/// Reply to a key-exchange init: host key blob, server value and signature, with the server
	/// value as an integer between two byte blocks.
	/// </summary>
	internal abstract class KexDhReplyMessageBase : ugxos {
		byte[] hostKey;
		byte[] serverValue;
		byte[] signature;
		protected override void mpcdp(hhquf writer) {
			writer.xvpil(hostKey);
			writer.nrkrw(serverValue);
			writer.xvpil(signature);
		}

		//parse constructor
		public KexDhReplyMessageBase(hhquf reader, vrked type) : base(type) {
			try {
				hostKey = reader.wziyd();
				serverValue = reader.qmvyd();
				signature = reader.wziyd();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		//constructor
		public KexDhReplyMessageBase(byte[] key, byte[] value, byte[] hashSignature, vrked type) : base(type) {
			hostKey = key;
			serverValue = value;
			signature = hashSignature;
		}

		public byte[] HostKey {
			get {
				return hostKey;
			}
		}

		public byte[] ServerValue {
			get {
				return serverValue;
			}
		}

		public byte[] Signature {
			get {
				return signature;
			}
		}
	}

	/// <summary>
	/// Binds the reply base to code mwbmz.
	/// </summary>
	internal class KexDhReplyMessage : KexDhReplyMessageBase {
		public KexDhReplyMessage(hhquf reader) : base(reader, vrked.mwbmz) {
		}

		public KexDhReplyMessage(byte[] key, byte[] value, byte[] hashSignature) : base(key, value, hashSignature, vrked.mwbmz) {
		}
	}

	/// <summary>
	/// Sends the public key as a byte block rather than an integer but uses the same message code
	/// as KexDhInitMessage, so the code alone does not tell the two apart.
	/// </summary>
	internal class KexEcdhInitMessage : ugxos {
		byte[] publicKey;
		protected override void mpcdp(hhquf writer) {
			writer.xvpil(publicKey);
		}

		//parse constructor
		public KexEcdhInitMessage(hhquf reader) : base(vrked.gocyw) {
			try {
				publicKey = reader.wziyd();
			} catch (oygnw ex) {
				throw new SshException(
					false,
					zkluw.srvih, "Error while parsing packet.",
					ex
				);
			}
		}

		//constructor
		public KexEcdhInitMessage(byte[] key) : base(vrked.gocyw) {
			publicKey = key;
		}

		/// <summary>
		/// Returns the stored array itself, not a copy.
		/// </summary>
		public byte[] GetPublicKey() {
			return publicKey;
		}
	}
}
