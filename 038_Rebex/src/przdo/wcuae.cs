/*
 * Serves as the base for path-matching rules. oheav splits a user path into a base directory and a
 * final pattern segment, both stored in an auftp. It also sets the nroxc and fsnsp flags according
 * to the item kind and transfer action. lmvnt later tests candidate paths against the pattern
 * relative to that base. Subclasses supply the separators and root string used for non-upload
 * actions.
 */
using vjist = Rebex.IO.FileSetMatchMode;
using System;
using System.IO;
using Rebex.IO;

namespace przdo
{
	internal abstract class wcuae
	{
		private auftp pattern;

		private string basePathOverride;

		public bool nroxc;

		public bool fsnsp;

		public string jspey;

		public string tkvbf
		{
			get
			{
				// An explicitly set override wins. Otherwise the base comes from the pattern, as
				// filled in by oheav.
				return basePathOverride ?? pattern.bujli;
			}
			set
			{
				basePathOverride = value;
			}
		}

		public auftp utlsd => pattern;

		protected abstract char[] uxbsx { get; }

		protected abstract string xqbtm { get; }

		protected wcuae(auftp pattern)
		{
			this.pattern = pattern;
		}

		public bool lmvnt(string path, char[] separators, vjist mode)
		{
			// Strips as many leading characters as the base has, plus any separators, and matches
			// the remainder. For example, base "dir" and path "dir/a.txt" with '/' give "a.txt".
			if (path.Length > tkvbf.Length)
			{
				string text = path.Substring(tkvbf.Length).TrimStart(separators);
				return pattern.oabup(text, mode);
			}
			// A path no longer than the base always matches for directory and file mode. Traversal
			// instead matches a fixed string, and any other mode throws.
			switch (mode)
			{
				case vjist.MatchDirectory:
					return true;
				case vjist.MatchFile:
					return true;
				case vjist.TraverseDirectory:
					return pattern.oabup(bg.ck(22393), mode);
				default:
					throw khwxb.sirmd(bg.ck(40647), mode, bg.ck(21078));
			}
		}

		protected void oheav(string path, tefis kind, TransferAction action)
		{
			char[] separators = mapaq(action);
			bool endsWithSeparator;
			bool isDotPath;
			// Uploads are normalised as local paths. Every other action uses the subclass
			// separators.
			string text = nihiu.wivhp(path, separators, action == TransferAction.Uploading, out endsWithSeparator, out isDotPath);
			// Kinds dhhqe and 3 reject a trailing separator or a dot path.
			if ((kind == (tefis)3 || kind == tefis.dhhqe) && (endsWithSeparator || isDotPath))
			{
				throw new ArgumentException(bg.ck(40648), bg.ck(40686));
			}
			text = nihiu.kotga(text, bg.ck(40598), bg.ck(40597));
			pattern = new auftp(text, separators);
			// Searches the original path, not the normalised text, for xrpcj.mbdhb characters.
			int num = path.IndexOfAny(xrpcj.mbdhb);
			string text2;
			int num2;
			if (num >= 0)
			{
				num2 = text.LastIndexOf(separators[0]);
				if (num2 < 0)
				{
					text2 = text;
					text = bg.ck(22393);
				}
				else
				{
					// Throws when such a character comes before the last separator, so a pattern
					// is only allowed in the final segment.
					if (num < num2)
					{
						throw new ArgumentException(bg.ck(40603), bg.ck(40686));
					}
					text2 = text.Substring(num2 + 1);
					// When the only separator is at index 0, the base keeps that single separator
					// character. For example, with '/', "/x*" gives base "/" and segment "x*".
					text = ((num2 != 0) ? text.Substring(0, num2) : text.Substring(0, 1));
				}
				pattern.bujli = text;
				pattern.oczfi(text2, kind);
				return;
			}
			switch (kind)
			{
				case tefis.qipsu:
				case tefis.dhhqe:
					{
						num2 = text.LastIndexOf(separators[0]);
						if (num2 < 0)
						{
							pattern.bujli = bg.ck(22393);
							pattern.oczfi(text, kind);
							return;
						}
						if (num2 == 0)
						{
							pattern.bujli = text.Substring(0, 1);
						}
						else
						{
							pattern.bujli = text.Substring(0, num2);
						}
						pattern.oczfi(text.Substring(num2 + 1), kind);
						break;
					}
				case tefis.zgxtd:
					// For zgxtd, nroxc is set only when the path has neither a trailing separator
					// nor a dot form. fsnsp marks a non-root path, and dot paths are excluded.
					pattern.oczfi(bg.ck(40597), tefis.zgxtd);
					switch (action)
					{
						case TransferAction.Uploading:
						case TransferAction.Downloading:
							if (!isDotPath && !endsWithSeparator)
							{
								nroxc = true;
							}
							if (isDotPath)
							{
								break;
							}
							fsnsp = !IsRoot(text, action);
							break;
						case TransferAction.Deleting:
							fsnsp = (!IsRoot(text, action) && !isDotPath);
							if (isDotPath || endsWithSeparator)
							{
								break;
							}
							nroxc = true;
							break;
						case TransferAction.Listing:
							if (isDotPath || endsWithSeparator)
							{
								break;
							}
							nroxc = true;
							break;
						default:
							throw khwxb.sirmd(bg.ck(20408), action, bg.ck(21078));
					}
					break;
				default:
					throw khwxb.sirmd(bg.ck(40647), kind, bg.ck(21078));
				case tefis.jwxhf:
					switch (action)
					{
						default:
							throw khwxb.sirmd(bg.ck(20408), action, bg.ck(21078));
						case TransferAction.Uploading:
						case TransferAction.Downloading:
							if (!isDotPath && !endsWithSeparator)
							{
								nroxc = true;
							}
							if (isDotPath)
							{
								break;
							}
							fsnsp = !IsRoot(text, action);
							break;
						case TransferAction.Deleting:
							fsnsp = (!IsRoot(text, action) && !isDotPath);
							if (isDotPath || endsWithSeparator)
							{
								break;
							}
							nroxc = true;
							break;
						case TransferAction.Listing:
							// Unlike zgxtd, jwxhf sets fsnsp for every listing, and this branch
							// never calls oczfi.
							fsnsp = true;
							if (isDotPath || endsWithSeparator)
							{
								break;
							}
							nroxc = true;
							break;
					}
					break;
			}
		}

		private bool IsRoot(string path, TransferAction action)
		{
			if (action != TransferAction.Uploading)
			{
				return path == xqbtm;
			}
			// For uploads, a lone xrpcj.sxqts counts as root. Otherwise the resolved path must
			// equal its own Path.GetPathRoot.
			if (path.Length == 1 && path[0] == xrpcj.sxqts)
			{
				return true;
			}
			path = gcjxi.bqvvm(path);
			return path == Path.GetPathRoot(path);
		}

		protected char[] mapaq(TransferAction action)
		{
			if (action != TransferAction.Uploading)
			{
				return uxbsx;
			}
			return xrpcj.leuly;
		}
	}
}
