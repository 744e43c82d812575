/*
 * Collects the decoded text elements of one nesting level and takes its text decoder and ANSI code
 * page from the parent chain, keeping them once read, unless they are set directly.
 */
#region Using Directives

using System.Text;
using System.Collections.Generic;

#endregion

namespace Rebex.Mail
{
	internal class MAPITextDecoder
	{
		Decoder decoder;

		public readonly MAPITextDecoder Parent;

		private int ansicpid = -1;

		public readonly List<MAPITextElement> Elements = new List<MAPITextElement>();

		public MAPITextDecoder(MAPITextDecoder parent)
		{
			this.Parent = parent;
		}

		public bool IsRoot {
			get {
				// Both the top level and its direct children count as root.
				return Parent == null || Parent.Parent == null;
			}
		}

		public Decoder Decoder {
			get {
				if (decoder == null) {
					decoder = Parent.Decoder;
				}

				return decoder;
			}
		}

		public int Ansicpid {
			get {
				// -1 means unset, so the first read copies the parent's value and later parent
				// changes are not seen here.
				if (ansicpid == -1) {
					ansicpid = Parent.Ansicpid;
				}
				return ansicpid;
			}
		}

		public void SetDecoder(Decoder decoder)
		{
			this.decoder = decoder;
		}

		public void SetAnsicpid(int ansicpid)
		{
			this.ansicpid = ansicpid;
		}

		public override string ToString()
		{
			if (Elements.Count != 0)
				return Elements[0].ToString();
			return string.Empty;
		}
	}
}
