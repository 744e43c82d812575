using System;
using System.Collections.Generic;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Has no body; only its message type matters.
    /// </summary>
    internal class UserAuthSuccessPacket : SHN
    {
        public UserAuthSuccessPacket()
            : base(CFN.WE)
        {

        }

        protected override void MG(YM output)
        {
        }
    }

    internal class UserAuthBannerPacket : SHN
    {
        string message;

        public UserAuthBannerPacket(YM input)
            : base(CFN.AE)
        {
            try {
                message = input.ZZ();
                // The trailing language field is read and then dropped.
                string ignore = input.ZZ();
            }
            catch (Exception e) {
                throw new HKN(false, TFN.M, "Error while parsing packet.", e);
            }
        }

        public UserAuthBannerPacket(string aResponse)
            : base(CFN.AE)
        {
            message = aResponse;
        }

        protected override void MG(YM output)
        {
            output.SE(message);
            // The language tag is always sent empty.
            var ignore = "";
            output.SE(ignore);
        }

        public string Message
        {
            get { return message; }
        }
    }

    internal class UserAuthPublicKeyOkPacket : SHN
    {
        string      algorithmName;
        byte[]      keyBlob;

        public UserAuthPublicKeyOkPacket(YM input)
            : base(CFN.LE)
        {
            try {
                algorithmName  = input.ZZ();
                keyBlob  = input.PZ();
            }
            catch(Exception e) {
                throw new HKN(false, TFN.M, "Error while parsing packet.", e);
            }
        }

        public UserAuthPublicKeyOkPacket(string aAlgName, byte[] aBlob)
            : base(CFN.LE)
        {
            algorithmName = aAlgName;
            keyBlob = aBlob;
        }

        protected override void MG(YM output)
        {
            output.SE(algorithmName);
            output.LE(keyBlob);
        }
    }

	//************** Keyboard Interactive ************************************
	internal class UserAuthInfoRequestPacket : SHN
	{
		string  name;
		string  instruction;
		string  language;
		string[]prompts;
		bool[]      echos;

		public UserAuthInfoRequestPacket(YM input)
			: base(CFN.LE)
		{
			try {
				name = input.ZZ();
				instruction = input.ZZ();
				language = input.ZZ();

				int count = input.VE();
				// Rejects a negative count read from the wire before any list is built.
				if (count < 0) {
					throw new ArgumentOutOfRangeException("count");
				}
				var promptList = new List<string>();
				var echoList = new List<bool>();
				for(int i = 0; i < count; i++) {
					promptList.Add(input.ZZ());
					echoList.Add(input.DE());
				}
				prompts = promptList.ToArray();
				echos = echoList.ToArray();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		public UserAuthInfoRequestPacket(string name, string instruction, string[] prompts, bool[] echos)
			: base(CFN.LE)
		{
			this.name = name;
			this.instruction = instruction;
			language = "";
			this.prompts = prompts;
			this.echos = echos;

			// The writer indexes echos by the prompt index, so both arrays must have the same
			// length.
			if(this.prompts.Length != this.echos.Length) {
				throw new HKN(false, TFN.B, "Number of prompts and echos mismatch.");
			}
		}

		protected override void MG(YM output)
		{
			output.SE(name);
			output.SE(instruction);
			output.SE("");
			int count = prompts.Length;
			output.SE((uint)count);
			for(int i = 0; i < count; i++) {
				var cur = prompts[i];
				// A null prompt is written as an empty string.
				if (cur == null) { cur = ""; }
				output.SE(cur);
				output.SE(echos[i]);
			}
		}

		public string Name
		{
			get { return name; }
		}

		public string Instruction
		{
			get { return instruction; }
		}

		public string[] Prompts
		{
			get { return prompts; }
		}

		public bool[] Echos
		{
			get { return echos; }
		}
	}

	internal class UserAuthInfoResponsePacket : SHN
	{
		/// <summary>
		/// responses to the prompts.
		/// </summary>
		string[] responses;

		/// <summary>
		/// protected constructor
		/// </summary>
		protected UserAuthInfoResponsePacket()
			: base(CFN.CE)
		{
		}

		public UserAuthInfoResponsePacket(YM input)
			: base(CFN.CE)
		{
			try {
				int count = input.VE();
				if (count < 0) {
					throw new ArgumentOutOfRangeException("count");
				}
				var responseList = new List<string>();
				for(int i = 0; i < count; i++) {
					responseList.Add(input.ZZ());
				}
				responses = responseList.ToArray();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}


		public UserAuthInfoResponsePacket(params string[] responses)
			: base(CFN.CE)
		{
			this.responses = responses;
		}

		protected override void MG(YM output)
		{
			var count = responses.Length;
			output.SE ((uint)count);
			for (var i = 0; i < count; i++) {
				output.SE (responses [i]);
			}
		}


		public string[] Responses
		{
			get { return responses; }
		}
	}

    /// <summary>
    /// Always writes exactly one response, ignoring the base class's array.
    /// </summary>
    internal class UserAuthSingleResponsePacket : UserAuthInfoResponsePacket
    {
        string response;

        public UserAuthSingleResponsePacket(string aResponse)
        {
            response = aResponse;
        }

        protected override void MG(YM output)
        {
            output.SE((uint)1);
            output.SE(response);
        }
    }
}
