/*
 * Holds mutable state as public fields, plus three properties that change only together. pfkep
 * sets state, operation and item in one call. The constructor seeds migsi and oasfv with fixed
 * defaults.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;

namespace ityul
{
	internal class uaymf
	{
		public avccl migsi;

		public vqost phqbh;

		public long huctr;

		public bool mufzw;

		public iygrx oasfv;

		public vvywg huilw;

		public zqpvy<ueqxz> sjpol;

		private zqpvy<czmui> operation;

		private vyzsh state;

		private string item;

		public int xtbkh;

		public zqpvy<czmui> abpmz
		{
			get
			{
				return operation;
			}
			private set
			{
				operation = value;
			}
		}

		public vyzsh fqjzt
		{
			get
			{
				return state;
			}
			private set
			{
				state = value;
			}
		}

		public string Item
		{
			get
			{
				return item;
			}
			private set
			{
				item = value;
			}
		}

		public uaymf()
		{
			migsi = avccl.wirln;
			oasfv = bpnvm.ogtmy;
		}

		public void pfkep(vyzsh newState, zqpvy<czmui> newOperation, string newItem)
		{
			fqjzt = newState;
			abpmz = newOperation;
			Item = newItem;
		}

		/// <summary>
		/// Returns state to vyzsh.fosip, clears operation and item, and zeroes xtbkh.
		/// </summary>
		public void nyati()
		{
			fqjzt = vyzsh.fosip;
			abpmz = null;
			Item = null;
			xtbkh = 0;
		}
	}
}
