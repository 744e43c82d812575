/*
 * Holds either a target mtalx node or an error message, created only through two static factories
 * that reject null; vdfol reports success by checking whether a node was set.
 */
using System;

namespace xaaom
{
	class liara
	{
		private mtalx targetNode;

		private string errorMessage;

		public bool vdfol
		{
			get
			{
				return akczu != null;
			}
		}

		public mtalx akczu
		{
			get
			{
				return targetNode;
			}
			private set
			{
				targetNode = value;
			}
		}

		public string atczs
		{
			get
			{
				return errorMessage;
			}
			private set
			{
				errorMessage = value;
			}
		}

		/// <summary>
		/// These defaults make an error-shaped result with an empty message, so only a result built
		/// by zlubo reports vdfol as true.
		/// </summary>
		private liara()
		{
			akczu = null;
			atczs = string.Empty;
		}

		public static liara pihrf(string errorMessage)
		{
			if (errorMessage == null)
			{
				throw new ArgumentNullException("errorMessage");
			}
			return new liara
			{
				atczs = errorMessage
			};
		}

		public static liara zlubo(mtalx targetNode)
		{
			if (targetNode == null)
			{
				throw new ArgumentNullException("targetNode");
			}
			return new liara
			{
				akczu = targetNode
			};
		}
	}
}
