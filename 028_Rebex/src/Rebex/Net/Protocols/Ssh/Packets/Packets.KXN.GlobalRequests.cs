/*
 * Message bodies, each a KEA subclass. Where a parsing constructor exists, it reads fields from a
 * PX in wire order and wraps any failure in an AFM. A building constructor takes the values
 * directly, and DA writes the fields back in the same order. KIM carries prompts, each paired with
 * an echo flag, and YIM carries a list of answers; OIM reuses YIM's type for a single answer.
 */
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
    /// Carries only its YDM type: DA writes no fields.
    /// </summary>
    internal class BIM : KEA
    {
        public BIM()
            : base(YDM.LD)
        {

        }

        protected override void DA(Rebex.IO.PX output)
        {
        }
    }

    internal class LIM : KEA
    {
        string message;

        public LIM(Rebex.IO.PX input)
            : base(YDM.GD)
        {
            try {
                // The second string is read and discarded; DA writes an empty string in its place,
                // so the field layout is kept when building.
                message = input.ZD();
                string ignore = input.ZD();
            }
            catch (Exception e) {
                throw new AFM(false, ODM.D, "Error while parsing packet.", e);
            }
        }

        public LIM(string aResponse)
            : base(YDM.GD)
        {
            message = aResponse;
        }

        protected override void DA(Rebex.IO.PX output)
        {
            output.UD(message);
            var ignore = "";
            output.UD(ignore);
        }

        public string TA
        {
            get { return message; }
        }
    }

    internal class GIM : KEA
    {
        string      algorithmName;
        byte[]      keyBlob;

        public GIM(Rebex.IO.PX input)
            : base(YDM.KD)
        {
            try {
                algorithmName  = input.ZD();
                // The blob length read by CD is passed to AD, which takes that many bytes.
                keyBlob  = input.AD(input.CD());
            }
            catch(Exception e) {
                throw new AFM(false, ODM.D, "Error while parsing packet.", e);
            }
        }

        public GIM(string aAlgName, byte[] aBlob)
            : base(YDM.KD)
        {
            algorithmName = aAlgName;
            keyBlob = aBlob;
        }

        protected override void DA(Rebex.IO.PX output)
        {
            output.UD(algorithmName);
            output.GD(keyBlob);
        }
    }

	//************** Keyboard Interactive ************************************
	internal class KIM : KEA
	{
		string  name;
		string  instruction;
		string  language;
		string[]prompts;
		bool[]      echos;

		public KIM(Rebex.IO.PX input)
			: base(YDM.KD)
		{
			try {
				name = input.ZD();
				instruction = input.ZD();
				language = input.ZD();

				int count = input.CD();
				// A negative count is rejected here and reaches the caller as the AFM from the
				// catch below.
				if (count < 0) {
					throw new ArgumentOutOfRangeException("count");
				}
				var promptList = new List<string>();
				var echoList = new List<bool>();
				for(int i = 0; i < count; i++) {
					promptList.Add(input.ZD());
					// Prompts and echo flags alternate on the wire; any nonzero byte counts as
					// echo on.
					echoList.Add(input.FD() != 0);
				}
				prompts = promptList.ToArray();
				echos = echoList.ToArray();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public KIM(string name, string instruction, string[] prompts, bool[] echos)
			: base(YDM.KD)
		{
			this.name = name;
			this.instruction = instruction;
			language = "";
			this.prompts = prompts;
			this.echos = echos;

			// DA indexes echos by each prompt's position, so equal lengths are required.
			if(this.prompts.Length != this.echos.Length) {
				throw new AFM(false, ODM.C, "Number of prompts and echos mismatch.");
			}
		}

		protected override void DA(Rebex.IO.PX output)
		{
			output.UD(name);
			output.UD(instruction);
			// The language field is always written empty, even when a parsed packet carried a
			// different one.
			output.UD("");
			int count = prompts.Length;
			output.UD((uint)count);
			for(int i = 0; i < count; i++) {
				var cur = prompts[i];
				// A null prompt is written as an empty string rather than failing.
				if (cur == null) { cur = ""; }
				output.UD(cur);
				output.UD(echos[i]);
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

		public string[] QA
		{
			get { return prompts; }
		}

		public bool[] NA
		{
			get { return echos; }
		}
	}

	internal class YIM : KEA
	{
		/// <summary>
		/// responses to the prompts.
		/// </summary>
		string[] responses;

		/// <summary>
		/// protected constructor
		/// </summary>
		protected YIM()
			: base(YDM.HD)
		{
		}

		public YIM(Rebex.IO.PX input)
			: base(YDM.HD)
		{
			try {
				int count = input.CD();
				if (count < 0) {
					throw new ArgumentOutOfRangeException("count");
				}
				var responseList = new List<string>();
				for(int i = 0; i < count; i++) {
					responseList.Add(input.ZD());
				}
				responses = responseList.ToArray();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}


		/// <summary>
		/// Called with no arguments, responses is an empty array and DA writes a count of 0.
		/// </summary>
		public YIM(params string[] responses)
			: base(YDM.HD)
		{
			this.responses = responses;
		}

		protected override void DA(Rebex.IO.PX output)
		{
			var count = responses.Length;
			output.UD ((uint)count);
			for (var i = 0; i < count; i++) {
				output.UD (responses [i]);
			}
		}


		public string[] PA
		{
			get { return responses; }
		}
	}

    /// <summary>
    /// Built through YIM's protected constructor, so the inherited responses array stays unset; the
    /// single response is kept here and DA writes a count of 1 followed by it.
    /// </summary>
    internal class OIM : YIM
    {
        string response;

        public OIM(string aResponse)
        {
            response = aResponse;
        }

        protected override void DA(Rebex.IO.PX output)
        {
            output.UD((uint)1);
            output.UD(response);
        }
    }
}
