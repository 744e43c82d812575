using System;
using Rebex.IO;

namespace przdo
{
	/// <summary>
	/// Wraps an item with its own name and path; size, flags and times come from the wrapped item.
	/// </summary>
	internal class terlp : ffmtn
	{
		private ffmtn item;

		private ffmtn relatedItem;

		private string name;

		private string path;

		public ffmtn Item => item;

		public bool iolig => item is hdlit;

		public ffmtn gwbtw
		{
			get
			{
				return relatedItem;
			}
			set
			{
				relatedItem = value;
			}
		}

		public override string jicly => name;

		public override string bzgup => path;

		/// <summary>
		/// Counts as existing when the wrapped item does or when a related item has been attached.
		/// </summary>
		public override bool lyydf => item.lyydf || gwbtw != null;

		public override long vcwhz => item.vcwhz;

		public override bool xjwsz => item.xjwsz;

		public override bool ksiwd => item.ksiwd;

		public terlp(qdtbd source)
			: this((ffmtn)source, source.jicly, source.kyaze)
		{
		}

		public terlp(ffmtn item, string name, string path)
		{
			this.item = item;
			this.name = name;
			this.path = path;
		}

		/// <summary>
		/// Builds a wrapper whose name and path are both the given path.
		/// </summary>
		public static terlp tmbzm(string path)
		{
			return new terlp((ffmtn)hdlit.ejqwd(path, path), path, path);
		}

		protected override DateTime? tbjkb()
		{
			return item.qymmb;
		}

		protected override DateTime? uuyov()
		{
			return item.ziaqr;
		}

		protected override DateTime? nwgro()
		{
			return item.hojwq;
		}

		public override string ToString()
		{
			return path;
		}
	}
}
