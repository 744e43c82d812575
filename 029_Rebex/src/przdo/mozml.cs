/*
 * Event data for deciding on a host key. It holds the key info and, when built from a host key,
 * that key and an optional label. okmot starts false and is set by the handler.
 */
using System;

namespace przdo
{
	public class mozml : EventArgs
	{
		private readonly global::przdo.plgtt keyInfo;
		private readonly global::przdo.xgavb hostKey;
		private readonly string label;
		private bool accept;
		public global::przdo.plgtt ybyke
		{
			get
			{
				return this.keyInfo;
			}
		}

		public global::przdo.xgavb uixqa
		{
			get
			{
				return this.hostKey;
			}
		}

		internal string foviw
		{
			get
			{
				return this.label;
			}
		}

		public bool okmot
		{
			get
			{
				return this.accept;
			}
			set
			{
				this.accept = value;
			}
		}

		public mozml(global::przdo.plgtt keyInfo)
		{
			this.keyInfo = keyInfo;
		}

		public mozml(global::przdo.xgavb hostKey)
			: this(hostKey, null)
		{
		}

		internal mozml(global::przdo.xgavb hostKey, string label)
		{
			this.hostKey = hostKey;
			// Key info is read from the host key, so hostKey must not be null here. The plgtt
			// constructor leaves hostKey null.
			this.keyInfo = hostKey.pxkkj;
			this.label = label;
		}
	}
}
