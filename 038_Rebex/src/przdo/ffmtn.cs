// Written from its callers (hdlit, qdtbd, terlp, culpn, liyaf): the base of a file-system entry, as Rebex/IO/FileSystemItem.cs has it under plain names.
using System;

namespace przdo
{
	/// <summary>
	/// Base for a file-system entry (file, folder or link). The timestamp properties forward to the
	/// protected getters, which may return null.
	/// </summary>
	public abstract class ffmtn
	{
		public abstract string jicly { get; }

		public abstract string bzgup { get; }

		public abstract long vcwhz { get; }

		public abstract bool xjwsz { get; }

		public abstract bool ksiwd { get; }

		public abstract bool lyydf { get; }

		public DateTime? qymmb
		{
			get { return tbjkb(); }
		}

		public DateTime? ziaqr
		{
			get { return uuyov(); }
		}

		public DateTime? hojwq
		{
			get { return nwgro(); }
		}

		protected abstract DateTime? tbjkb();

		protected abstract DateTime? uuyov();

		protected abstract DateTime? nwgro();
	}
}
