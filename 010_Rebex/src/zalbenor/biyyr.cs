using System;


namespace zalbenor
{
	/// <summary>
	/// Represents a node in a 'file-system tree' that refers to another node, similar to hard-links or symlinks (on Unix).
	/// </summary>
	class biyyr : aavgf, fataz
	{
		public const string oxdkw = "Invalid link. TargetNode is unavailable";
		public const string cnnov = "Link {0} Maximum {1} redirects exceeded.";

		private bswza target;

		public biyyr(string name, bswza target, bswza parent = null, fgqyg owner = null, mrmha metadata = null, betnd options = null, object tag = null)
			: base(name, zwnbw.Link, parent, owner, metadata, false, options, tag)
		{
			this.target = target;
		}

		/// <summary>
		/// Gets the target node.
		/// </summary>
		public bswza egdbr
		{
			get
			{
				egpof title = mkgml();
				if (!title.zfrkw)
					throw new yoqan(title.jrziu);

				return this.target;
			}
		}

		/// <summary>
		/// Gets the final target node.
		/// </summary>
		public bswza yahka()
		{
			egpof title = this.mkgml();
			if (!title.zfrkw)
				throw new yoqan(title.jrziu);

			return title.idong;
		}

		/// <summary>
		/// Gets the direct target node.
		/// </summary>
		public egpof tffyo()
		{
			//updates only when nessecary
			if (this.target != null)
				return egpof.kvgwe(this.target);

			// The target path is read from the stored content only when no target is cached; an
			// empty or missing path makes the link invalid.
			udxbu content = oipaw.podlw<jcgoi, udxbu>(LoadContent, ContentKey).Invoke(jcgoi.eszlc);

			string path = null;

			if (content != null)
			{
				using (System.IO.Stream stream = content.rdxmi())
					path = (stream != null) ? czobe.yjmey(stream) : null;
			}

			if (string.IsNullOrEmpty(path))
				return yeccb;

			// The resolved node is cached, so later calls skip reading and parsing the content.
			this.target = ((gwkzt)dswij).rdrpg((xtsqy)path);

			return this.target != null
				? egpof.kvgwe(this.target)
				: yeccb;
		}

		/// <summary>
		/// Gets the final target node.
		/// </summary>
		public egpof mkgml()
		{
			egpof title = this.tffyo();

			//discards all paths that are invalid or broken
			if (!title.zfrkw)
				return title;

			bswza current = title.idong;

			// The direct target counts as the first hop.
			int redirects = 1;

			//identifies the first matching target
			while (current.ekxex)
			{
				egpof next = ((fataz)current).tffyo();
				if (!next.zfrkw)
					return next;
				current = next.idong;
				redirects++;

				//checks for cycle
				if (current.ekxex && redirects == 20)
				{
					return egpof.mcdvy(gwmwj.xgqpm(cnnov, oqusw, 20));
				}
			}

			//discards all broken paths
			if (!current.rwdds())
				return yeccb;

			return egpof.kvgwe(current);
		}

		/// <summary>
		/// Stores the path of the target node as the content of this node.
		/// </summary>
		protected override void jffrd()
		{
			// Reading egdbr resolves the whole chain first, so saving a broken link throws instead
			// of storing a bad path.
			this.mydro(udxbu.uupaa(czobe.qieix(this.egdbr.ixlaf)));
			base.jffrd();
		}

		protected override bool ikwqk(bswza update)
		{
			bool success = base.ikwqk(update);

			// Refreshes the cached target after the base update; its result is ignored and success
			// reflects only the base update.
			tffyo();
			return success;
		}

		/// <summary>
		/// Clones the object under the given parent.
		/// </summary>
		protected override bswza qyjeu(yabdk at)
		{
			return new biyyr(oqusw, egdbr, at, dswij, fwuys, efrgs, fenqx);
		}

		public static readonly egpof yeccb = egpof.mcdvy("Invalid link. TargetNode is unavailable"); 
		/// <summary>
		/// A new key is made on each run, so any content cached under it does not carry over from
		/// one run of the program to the next.
		/// </summary>
		private static readonly Guid ContentKey = Guid.NewGuid();
		private udxbu LoadContent(jcgoi action)
		{
			return qblvj(fwovq.rmiux);
		}
	}
}
