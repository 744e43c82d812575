/*
 * Runs a batch upload, download, delete or listing between the local file system and another side
 * reached through abstract members. RD normalizes and checks the sources and target directory.
 * CollectItems then walks the source trees depth-first with stack A and records each accepted item
 * in list B after its contents. TransferItems, or UpdateItems for listings, walks B backwards so
 * each directory is handled before its contents. Problems are reported through HE, which GE wraps;
 * it builds an NJB, hands it to EC and turns the reaction into a retry, skip, rename, overwrite,
 * resume or exception. The item and paths stored in C are set before each step, read by MC for its
 * callbacks, and restored after collection and after transfer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Rebex
{
	/// <summary>
	/// Subclasses supply the non-local side: item lookup (OB, PB), listing (RB), copying (XB, YB),
	/// directory creation (WB), deletion (ZB), the exception factories and the callbacks. RD is the
	/// entry point and reassigns C and the configuration fields on each call.
	/// </summary>
	internal abstract class IJB
	{
		/// <summary>
		/// Sources given to RD. Each DJB's L is rewritten to its normalized path and, when UC
		/// holds, its D is set to its target root.
		/// </summary>
		private EJB sourceList;

		/// <summary>
		/// Target directory from RD, replaced by its normalized form in InitializeTargetDirectory.
		/// </summary>
		private string targetDirectory;

		private IO.TransferMethod transferMethod;

		/// <summary>
		/// Stack of items still to visit during CollectItems, with the last element on top; KD and
		/// RB push children onto it.
		/// </summary>
		protected List<GJB> A = new List<GJB>();

		/// <summary>
		/// Accepted files and directories in the order CollectItems finishes them, so a directory
		/// follows everything inside it; TransferItems and UpdateItems read it.
		/// </summary>
		protected List<GJB> B = new List<GJB>();

		/// <summary>
		/// Shared state created in RD; it holds the action, the counters, and the current item and
		/// paths that MC reports.
		/// </summary>
		protected LJB C;

		private IO.MoveMode moveMode;

		private IO.LinkProcessingMode linkMode;

		private IO.ActionOnExistingFiles existingFilesAction;

		/// <summary>
		/// Position in B during TransferItems; SkipDirectoryItems moves it and PD reads it.
		/// </summary>
		private int currentIndex;

		/// <summary>
		/// Source-side separators, one or two characters, built in RD.
		/// </summary>
		protected char[] D;

		/// <summary>
		/// Target-side separators, built the same way as D.
		/// </summary>
		protected char[] E;

		private char sourceSeparator;

		private char sourceAltSeparator;

		private char targetSeparator;

		private char targetAltSeparator;

		/// <summary>
		/// Cache for XC, filled on first read.
		/// </summary>
		private static char[] localInvalidChars;

		protected IJB()
		{
		}

		/// <summary>
		/// Picks a value by QC. When QC holds, the source is the local side, because GetItem routes
		/// source lookups to GetLocalItem. AD therefore yields the local value, and BD yields the
		/// other side's.
		/// </summary>
		protected T AD<T>(T source, T target)
		{
			if (!QC)
			{
				return target;
			}
			return source;
		}

		/// <summary>
		/// Mirror of AD: the target when QC holds, otherwise the source.
		/// </summary>
		protected T BD<T>(T source, T target)
		{
			if (!QC)
			{
				return source;
			}
			return target;
		}

		protected string AD(string source, string target)
		{
			return AD<string>(source, target);
		}

		protected string BD(string source, string target)
		{
			return BD<string>(source, target);
		}

		protected FJB AD(FJB source, FJB target)
		{
			return AD<FJB>(source, target);
		}

		protected FJB BD(FJB source, FJB target)
		{
			return BD<FJB>(source, target);
		}

		/// <summary>
		/// When true, GetItem with refresh and ProcessLink's resolving step use OB instead of PB
		/// for the non-local side.
		/// </summary>
		protected abstract bool HB
		{
			get;
		}

		/// <summary>
		/// Which times TransferFileContent copies onto the target after a copy; None skips that
		/// step.
		/// </summary>
		protected virtual IO.ItemDateTimes Z => IO.ItemDateTimes.None;

		/// <summary>
		/// Granularity passed to SJB.Z for the OverwriteIfOlder comparison.
		/// </summary>
		protected virtual TimeComparisonGranularity AB => default(TimeComparisonGranularity);

		/// <summary>
		/// When true, ProcessItem, TransferFile and FinalizeItem look each source item up again
		/// before using it.
		/// </summary>
		protected virtual bool BB => false;

		/// <summary>
		/// Passed to SJB.W when local paths are normalized.
		/// </summary>
		protected virtual bool CB => false;

		/// <summary>
		/// DB and EB decide whether a missing target directory is an error: DB applies when QC
		/// holds, EB otherwise.
		/// </summary>
		protected virtual bool DB => true;

		protected virtual bool EB => true;

		/// <summary>
		/// A local path that is left out of local listings and, when QC holds, rejected as a
		/// source; null disables both checks.
		/// </summary>
		protected virtual string FB => null;

		/// <summary>
		/// Separators of the non-local side; RD gives IB and JB to the source or the target pair
		/// according to QC.
		/// </summary>
		protected abstract char IB
		{
			get;
		}

		protected abstract char JB
		{
			get;
		}

		/// <summary>
		/// Characters invalid in names on the non-local side; CheckItemName and HE use them when QC
		/// holds, XC otherwise.
		/// </summary>
		protected abstract char[] KB
		{
			get;
		}

		/// <summary>
		/// Separators of the local side (D when QC holds, else E); OC gives the other side's.
		/// </summary>
		protected char[] NC => AD<char[]>(D, E);

		protected char[] OC => BD<char[]>(D, E);

		protected static CultureInfo PC => CultureInfo.InvariantCulture;

		protected bool QC => C.W;

		/// <summary>
		/// UC returns the same value. When it is false, no target paths are computed and the target
		/// directory is not checked.
		/// </summary>
		protected bool RC => C.W || C.Z;

		protected bool SC => C.AB;

		protected bool TC => C.BB;

		protected bool UC => RC;

		/// <summary>
		/// True for moves: TransferItems finalizes each source file after a successful copy, and
		/// FinalizeItem deletes it.
		/// </summary>
		protected bool VC => transferMethod == IO.TransferMethod.Move;

		/// <summary>
		/// Moves that also queue directories; FinalizeItem deletes a source directory only when
		/// listing it counts zero entries.
		/// </summary>
		protected bool WC => transferMethod == IO.TransferMethod.Move && moveMode == IO.MoveMode.All;

		/// <summary>
		/// Characters invalid in local names, taken from SJB.T once and kept in a static field
		/// shared by all instances.
		/// </summary>
		protected static char[] XC
		{
			get
			{
				if (localInvalidChars == null)
				{
					localInvalidChars = SJB.T();
				}
				return localInvalidChars;
			}
		}

		/// <summary>
		/// Maps the configured action to the default reaction for a FileExists problem.
		/// ResumeIfPossible depends on the target. A non-file gives Fail, and a file not shorter
		/// than the source gives Skip. A shorter file gives Resume: a 1000-byte source over a
		/// 400-byte target resumes. Unknown values throw.
		/// </summary>
		private static BatchProblemReactions GetExistingFileReaction(IO.ActionOnExistingFiles action, bool targetIsFile, bool canResume)
		{
			switch (action)
			{
			case IO.ActionOnExistingFiles.SkipAll:
				return BatchProblemReactions.Skip;
			case IO.ActionOnExistingFiles.OverwriteAll:
				return BatchProblemReactions.Overwrite;
			case IO.ActionOnExistingFiles.OverwriteOlder:
				return BatchProblemReactions.OverwriteIfOlder;
			case IO.ActionOnExistingFiles.OverwriteDifferentSize:
				return BatchProblemReactions.OverwriteIfDifferentSize;
			case IO.ActionOnExistingFiles.ResumeIfPossible:
				if (!targetIsFile)
				{
					return BatchProblemReactions.Fail;
				}
				if (!canResume)
				{
					return BatchProblemReactions.Skip;
				}
				return BatchProblemReactions.Resume;
			case IO.ActionOnExistingFiles.Rename:
				return BatchProblemReactions.Rename;
			case IO.ActionOnExistingFiles.ThrowException:
				return BatchProblemReactions.Fail;
			default:
				throw new ArgumentException("Unknown action on existing files.", "action");
			}
		}

		/// <summary>
		/// Default reaction for a LinkEncountered problem; EC may still choose another allowed
		/// reaction.
		/// </summary>
		private static BatchProblemReactions GetLinkReaction(IO.LinkProcessingMode mode)
		{
			switch (mode)
			{
			case IO.LinkProcessingMode.FollowLinks:
				return BatchProblemReactions.FollowLink;
			case IO.LinkProcessingMode.SkipLinks:
				return BatchProblemReactions.Skip;
			case IO.LinkProcessingMode.ThrowException:
				return BatchProblemReactions.Fail;
			default:
				throw new ArgumentException("Unknown link processing mode.", "mode");
			}
		}

		/// <summary>
		/// When UC holds, gives each source its target root. A source whose C is set gets the last
		/// segment of L, keeping its trailing separator, under the target directory; others get the
		/// target directory itself. Example with '/' as source and '\' as target separator: L
		/// '/data/' and target 'C:\out' become 'C:\out\data\'.
		/// </summary>
		protected virtual void LB()
		{
			DC("initializing source items (files, directories, links)", new object[0]);
			if (!UC)
			{
				return;
			}
			foreach (DJB source in sourceList)
			{
				if (source.C)
				{
					source.D = GD(targetDirectory, DD(source.L, D, targetSeparator, true), false);
				}
				else
				{
					source.D = targetDirectory;
				}
			}
		}

		/// <summary>
		/// Ends the run; listings skip the final AB state.
		/// </summary>
		protected virtual void MB()
		{
			if (C.Action != IO.TransferAction.Listing)
			{
				MC(JJB.AB);
			}
			DC("transfer completed", new object[0]);
		}

		protected abstract string NB(string path);

		protected abstract FJB OB(string path, bool resolveLink, FJB current);

		protected abstract FJB PB(string path, FJB current);

		/// <summary>
		/// An empty path means '.'. The side where QC equals isSource is local and is normalized by
		/// OKB.D and SJB.W with the local separators; the other side goes to NB.
		/// </summary>
		private string NormalizePath(string path, bool isSource)
		{
			if (string.IsNullOrEmpty(path))
			{
				path = ".";
			}
			if (QC == isSource)
			{
				path = OKB.D(path);
				return SJB.W(path, NC, true, CB);
			}
			return NB(path);
		}

		protected abstract int RB(GJB item, bool addItems);

		/// <summary>
		/// Returns the last segment of path after removing trailing separators. The given separator
		/// is appended back only when the input had trailing separators and either
		/// keepTrailingSeparator is set or nothing else remained. With '\' as separator, 'a/b/'
		/// gives 'b\' when keeping and 'b' when not; '/' alone gives '\'.
		/// </summary>
		protected static string DD(string path, char[] separators, char separator, bool keepTrailingSeparator)
		{
			string trimmed = path.TrimEnd(separators);
			bool hadTrailingSeparator = path.Length > trimmed.Length;
			int index = FLB.A(trimmed, separators);
			path = ((index >= 0) ? trimmed.Substring(index + 1) : trimmed);
			if (keepTrailingSeparator || trimmed.Length == 0)
			{
				if (hadTrailingSeparator)
				{
					return path + separator;
				}
				return path;
			}
			return path;
		}

		/// <summary>
		/// Swaps the last segment for newName after dropping trailing separators, keeping the
		/// parent part and its separator. 'out/old/' with 'new' gives 'out/new'; a path without
		/// separators becomes newName.
		/// </summary>
		private static string ReplaceLastSegment(string path, char[] separators, string newName)
		{
			path = path.TrimEnd(separators);
			int index = FLB.A(path, separators);
			if (index >= 0)
			{
				return path.Substring(0, index + 1) + newName;
			}
			return newName;
		}

		/// <summary>
		/// Maps an item's O to its target path under its source's D. With Flatten, directories
		/// collapse into D and files keep only their last segment. Otherwise the part of O after
		/// the source's L is appended, with source separators turned into the target one. Example:
		/// L '/data/', D 'C:\out\data\' and O '/data/sub/f.txt' give 'C:\out\data\sub\f.txt'.
		/// </summary>
		private string GetTargetPath(GJB item)
		{
			string sourcePath = item.O;
			DJB source = item.N;
			if (source.M.Flatten)
			{
				if (item.M.IsDirectory)
				{
					return source.D;
				}
				return GD(source.D, DD(sourcePath, D, targetSeparator, false), false);
			}
			if (sourcePath.Length <= source.L.Length)
			{
				return source.D;
			}
			// The prefix test ignores case; an O outside its source's L throws rather than
			// producing a wrong target.
			if (!sourcePath.StartsWith(source.L, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidOperationException(string.Format("Item '{0}' does not start within the directory '{1}'.", sourcePath, source.L));
			}
			string relativePath = sourcePath.Substring(source.L.Length);
			if (sourceSeparator != targetSeparator)
			{
				relativePath = relativePath.Replace(sourceSeparator, targetSeparator);
			}
			// The alternate source separator is converted too, unless it equals the target
			// separator or the primary one.
			if (sourceAltSeparator != targetSeparator && sourceSeparator != sourceAltSeparator)
			{
				relativePath = relativePath.Replace(sourceAltSeparator, targetSeparator);
			}
			return GD(source.D, relativePath, false);
		}

		protected abstract bool SB();

		protected abstract Exception TB(string message, Exception innerException);

		protected abstract Exception VB(string message, Exception innerException, IO.TransferProblemType problemType);

		/// <summary>
		/// Builds the exception for a missing source item; by default it is the same as TB.
		/// </summary>
		protected virtual Exception UB(string message, Exception innerException)
		{
			return TB(message, innerException);
		}

		/// <summary>
		/// Logging hook; the base ignores it.
		/// </summary>
		protected virtual void DC(string format, params object[] args)
		{
		}

		/// <summary>
		/// Joins path and name with exactly one separator of the chosen side, and either form of
		/// separator counts. 'a'+'b' gives 'a/b', while 'a/'+'b' and 'a'+'/b' keep the existing
		/// separator. 'a/'+'/b' drops every trailing separator of path before appending. An empty
		/// path returns name unchanged.
		/// </summary>
		protected string GD(string path, string name, bool isSource)
		{
			if (path.Length == 0)
			{
				return name;
			}
			char separator = isSource ? sourceSeparator : targetSeparator;
			char altSeparator = isSource ? sourceAltSeparator : targetAltSeparator;
			bool pathEndsWithSeparator = path[path.Length - 1] == separator || path[path.Length - 1] == altSeparator;
			bool nameStartsWithSeparator = name.Length > 0 && (name[0] == separator || name[0] == altSeparator);
			if (!nameStartsWithSeparator && !pathEndsWithSeparator)
			{
				return path + separator + name;
			}
			if (nameStartsWithSeparator && pathEndsWithSeparator)
			{
				return path.TrimEnd(separator, altSeparator) + name;
			}
			return path + name;
		}

		/// <summary>
		/// Gets a name for a non-local path. A path without those separators is already a name. A
		/// path equal to item's Path, ignoring leading and trailing separators, gives item.Name.
		/// Anything else gives its last segment.
		/// </summary>
		protected string HD(FJB item, string path)
		{
			if (path.IndexOfAny(OC) < 0)
			{
				return path;
			}
			if (item != null && item.Path.Trim(OC) == path.Trim(OC))
			{
				return item.Name;
			}
			return DD(path, OC, IB, false);
		}

		/// <summary>
		/// Splits a source path into full and relative forms against directory. A bare name is
		/// joined to directory. A path that contains directory anywhere (ignoring case) and is
		/// longer than it is kept whole, and the relative part starts one character after the
		/// match: '/in' and '/in/a/b' give 'a/b'. Other paths are treated as relative.
		/// </summary>
		protected void JD(string directory, string path, out string fullPath, out string relativePath)
		{
			if (path.IndexOfAny(D) < 0)
			{
				relativePath = path;
				fullPath = GD(directory, relativePath, true);
			}
			else
			{
				int index = path.IndexOf(directory, StringComparison.OrdinalIgnoreCase);
				if (index >= 0 && path.Length > index + directory.Length)
				{
					fullPath = path;
					relativePath = fullPath.Substring(index + directory.Length + 1);
				}
				else
				{
					relativePath = path;
					fullPath = GD(directory, relativePath, true);
				}
			}
		}

		/// <summary>
		/// Pushes a child of parent onto A under the same source. Below a followed link, the
		/// child's link path extends the parent's R with its name. A link child starts its own path
		/// with its Path, and other children get null.
		/// </summary>
		protected void KD(GJB parent, FJB item)
		{
			string linkPath = parent.R;
			if (linkPath != null)
			{
				linkPath = linkPath + sourceSeparator + item.Name;
			}
			else if (item.IsLink)
			{
				linkPath = item.Path;
			}
			A.Add(new GJB(item, parent.N, linkPath));
		}

		protected abstract void EC(NJB problem, FJB remoteItem, FJB localItem);

		/// <summary>
		/// Normalizes every source path and pushes each source item onto A, giving links their own
		/// L as R. A missing source throws UB's exception, and any other type than directory, file
		/// or link throws TB's. When QC holds, a source equal to FB is rejected with GB's message.
		/// </summary>
		private void InitializeSources(FJB virtualMatch)
		{
			foreach (DJB source in sourceList)
			{
				DC("source path: '{0}'", source.L);
				source.L = NormalizePath(source.L, true);
				DC("normalized source path: '{0}'", source.L);
				if (QC && FB != null && FB.Equals(source.L, StringComparison.OrdinalIgnoreCase))
				{
					throw new InvalidOperationException(GB(source.L));
				}
				FJB item = GetItem(source.L, true, false, virtualMatch);
				if (item == null)
				{
					throw UB(string.Format(PC, "Source item '{0}' does not exist.", source.L), null);
				}
				if (item.IsDirectory || item.IsFile || item.IsLink)
				{
					A.Add(new GJB(item, source, item.IsLink ? source.L : null));
					continue;
				}
				throw TB(string.Format(PC, "Unsupported source item type for '{0}'.", source.L), null);
			}
		}

		protected virtual string GB(string path)
		{
			return string.Format("Local virtual file system does not match '{0}'.", path);
		}

		/// <summary>
		/// Normalizes and checks the target directory unless it trims to empty or '.'. A missing
		/// directory is an error only when DB (QC) or EB (otherwise) is true, and an existing
		/// non-directory always is.
		/// </summary>
		private void InitializeTargetDirectory()
		{
			DC("target directory: '{0}'", targetDirectory);
			targetDirectory = NormalizePath(targetDirectory, false);
			DC("normalized target directory: '{0}'", targetDirectory);
			string trimmed = targetDirectory.TrimEnd(E);
			if (trimmed.Length != 0 && !trimmed.Equals(".", StringComparison.Ordinal))
			{
				FJB target = GetItem(targetDirectory, false, true);
				if (target == null)
				{
					if ((QC && DB) || (!QC && EB))
					{
						throw TB(string.Format(PC, "Target directory '{0}' does not exist.", targetDirectory), null);
					}
				}
				else if (!target.IsDirectory)
				{
					throw TB(string.Format(PC, "Target path '{0}' is not a directory.", targetDirectory), null);
				}
			}
		}

		protected abstract void ZB(FJB item, string path);

		/// <summary>
		/// Called with currentIndex on a directory that was skipped or failed. It walks back over
		/// the entries that were added before it, which include its contents, and counts those
		/// files as processed. It stops at the first entry outside it, and the final increment
		/// leaves currentIndex so that the outer loop's decrement lands on that entry next.
		/// </summary>
		private void SkipDirectoryItems()
		{
			string directoryPath = B[currentIndex].O;
			DC("entering (failure) removal loop starting order {0}", directoryPath);
			currentIndex--;
			while (currentIndex >= 0)
			{
				GJB item = B[currentIndex];
				// Any entry outside the directory stops the walk; files inside it are counted.
				if (!IsWithin(item.O, directoryPath))
				{
					break;
				}
				if (item.M.IsFile)
				{
					C.FilesProcessed++;
					C.BytesProcessed += item.M.Length;
				}
				currentIndex--;
			}
			currentIndex++;
		}

		private bool IsWithin(string path, string parentPath)
		{
			// Prefix test with ordinal, case-insensitive comparison. The prefix must end at a
			// separator, so "a/bc" does not count as within "a/b".
			if (!path.StartsWith(parentPath, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			// Equal paths count as within, and an empty parent contains every path.
			if (path.Length == parentPath.Length || parentPath.Length == 0)
			{
				return true;
			}
			return Array.IndexOf(D, parentPath[parentPath.Length - 1]) >= 0
				|| Array.IndexOf(D, path[parentPath.Length]) >= 0;
		}

		/// <summary>
		/// Returns the entry of B that TransferItems handles after the current one, since that loop
		/// counts down, or null when the current one is last.
		/// </summary>
		protected GJB PD()
		{
			if (currentIndex == 0)
			{
				return null;
			}
			return B[currentIndex - 1];
		}

		/// <summary>
		/// For listings: items whose VB is set are fetched again through PB by path, every entry of
		/// B receives its FJB via U, and a failed lookup throws.
		/// </summary>
		private void UpdateItems()
		{
			for (int i = 0; i < B.Count; i++)
			{
				FJB item = B[i].M;
				if (item.VB)
				{
					item = PB(B[i].M.Path, null);
				}
				if (item == null)
				{
					throw TB(string.Format(PC, "Item '{0}' ({1}) not found.", B[i].M.Path, B[i].M.IsFile ? "file" : "directory"), null);
				}
				B[i].U(item);
			}
		}

		protected abstract void AC();

		protected abstract Exception BC(Exception error);

		/// <summary>
		/// Records the configuration, then builds D and E from each side's separator pair; a side
		/// whose two separators are equal gets one character. The phases then run in order: setup,
		/// LB, CollectItems, then TransferItems for uploads, downloads and deletes or UpdateItems
		/// for listings, and finally MB.
		/// </summary>
		protected void RD(IO.TransferAction action, EJB sources, string target, IO.TransferMethod method, IO.MoveMode mode, IO.LinkProcessingMode links, IO.ActionOnExistingFiles existing, FJB virtualMatch)
		{
			DC("transfer: action={0}, {1}, target='{2}', method={3}, moveMode={4}, symlinksProcessing={5}, actionOnExistingFiles={6}", action, (sources.Count == 1) ? string.Format("source='{0}'", sources[0].L) : string.Format("sources count={0}", sources.Count), target, method, mode, links, existing);
			C = new LJB(action, false, false);
			C.UserState = FC;
			sourceList = sources;
			targetDirectory = target;
			transferMethod = method;
			moveMode = mode;
			linkMode = links;
			existingFilesAction = existing;
			// The source is local when QC holds, so it takes the local separators and the target
			// takes IB and JB; otherwise the roles swap.
			if (QC)
			{
				sourceSeparator = SJB.O;
				sourceAltSeparator = SJB.Q;
				targetSeparator = IB;
				targetAltSeparator = JB;
			}
			else
			{
				sourceSeparator = IB;
				sourceAltSeparator = JB;
				targetSeparator = SJB.O;
				targetAltSeparator = SJB.Q;
			}
			if (sourceSeparator == sourceAltSeparator)
			{
				D = new char[1]
				{
					sourceSeparator
				};
			}
			else
			{
				D = new char[2]
				{
					sourceSeparator,
					sourceAltSeparator
				};
			}
			if (targetSeparator == targetAltSeparator)
			{
				E = new char[1]
				{
					targetSeparator
				};
			}
			else
			{
				E = new char[2]
				{
					targetSeparator,
					targetAltSeparator
				};
			}
			// Without UC only sources are set up. With it, the local side comes first: sources
			// when QC holds, the target directory otherwise.
			if (UC)
			{
				if (QC)
				{
					InitializeSources(virtualMatch);
					InitializeTargetDirectory();
				}
				else
				{
					InitializeTargetDirectory();
					InitializeSources(virtualMatch);
				}
			}
			else
			{
				InitializeSources(virtualMatch);
			}
			LB();
			CollectItems();
			switch (action)
			{
			case IO.TransferAction.Uploading:
			case IO.TransferAction.Downloading:
			case IO.TransferAction.Deleting:
				TransferItems();
				break;
			case IO.TransferAction.Listing:
				UpdateItems();
				break;
			default:
				throw new ArgumentException("Unknown transfer action.", "action");
			}
			MB();
		}

		private void CollectItems()
		{
			if (A.Count == 0)
			{
				return;
			}
			// C starts on the first source; the copy saved below is restored in finally.
			C.DB(A[0].M.UB, BD(sourceList[0].L, sourceList[0].D), AD(sourceList[0].L, sourceList[0].D));
			LJB saved = C.CB();
			MC(JJB.A);
			JJB finalState = JJB.C;
			try
			{
				while (A.Count > 0)
				{
					AC();
					GJB item = A[A.Count - 1];
					if (item.I)
					{
						if (item.M.IsDirectory && !item.H)
						{
							// J marks a directory that was not traversed; only traversed ones
							// raise JJB.V here.
							if (!item.J)
							{
								C.DB(item.M.UB, BD(item.O, item.Q), AD(item.O, item.Q));
								MC(JJB.V);
							}
							if (ShouldIncludeDirectory(item))
							{
								B.Add(item);
							}
						}
						A.RemoveAt(A.Count - 1);
						continue;
					}
					item.I = true;
					item.L = B.Count;
					if (UC)
					{
						item.Q = GetTargetPath(item);
					}
					// Non-link directories that fail TraverseDirectory are not listed, but they
					// stay on A with J set so they can still be added empty. Links that are
					// neither files nor directories get H unless they match, can be traversed or
					// qualify as directories.
					if (!item.M.IsLink)
					{
						if (!item.M.IsFile && item.M.IsDirectory && !item.T(D, IO.FileSetMatchMode.TraverseDirectory))
						{
							item.J = true;
							continue;
						}
					}
					else if (!item.M.IsFile)
					{
						if (item.M.IsDirectory)
						{
							if (!item.T(D, IO.FileSetMatchMode.TraverseDirectory) && !ShouldIncludeDirectory(item))
							{
								item.H = true;
								continue;
							}
						}
						else if (!item.T(D, IO.FileSetMatchMode.MatchFile) && !item.T(D, IO.FileSetMatchMode.TraverseDirectory) && !ShouldIncludeDirectory(item))
						{
							item.H = true;
							continue;
						}
					}
					ProcessItem(item);
				}
				finalState = JJB.B;
			}
			finally
			{
				C.DB(saved.Item, saved.RemotePath, saved.LocalPath);
				MC(finalState);
			}
		}

		/// <summary>
		/// Decides whether a directory enters B once its contents were collected. The source root
		/// follows its source's C, and with SC only a MatchDirectory match counts. Content means L
		/// differs from B's count, so something was added since the first visit. With
		/// ContainingDirectoriesIncluded or RC, content alone keeps it. Otherwise a match is
		/// required, and an empty directory also needs EmptyDirectoriesIncluded.
		/// </summary>
		private bool ShouldIncludeDirectory(GJB item)
		{
			if (item.O.Length <= item.N.L.Length)
			{
				return item.N.C;
			}
			if (SC)
			{
				return item.T(D, IO.FileSetMatchMode.MatchDirectory);
			}
			bool hasContent = item.L != B.Count;
			if (item.N.M.ContainingDirectoriesIncluded || RC)
			{
				if (!hasContent)
				{
					if (item.N.M.EmptyDirectoriesIncluded)
					{
						return item.T(D, IO.FileSetMatchMode.MatchDirectory);
					}
					return false;
				}
				return true;
			}
			if (hasContent || item.N.M.EmptyDirectoriesIncluded)
			{
				return item.T(D, IO.FileSetMatchMode.MatchDirectory);
			}
			return false;
		}

		/// <summary>
		/// First visit of one item: an optional refresh (BB), then link handling. A file is
		/// appended to B and added to the totals, and a directory is listed so its children land on
		/// A. Skip sets H and Retry clears I, and CollectItems acts on either at the next pop.
		/// </summary>
		private void ProcessItem(GJB item)
		{
			C.DB(item.M.UB, BD(item.O, item.Q), AD(item.O, item.Q));
			BatchProblemReactions reaction;
			if (BB)
			{
				try
				{
					FJB refreshed = GetItem(item.O, true, false, item.M);
					if (refreshed == null)
					{
						throw new HJB(null, null);
					}
					item.U(refreshed);
					C.DB(refreshed.UB, C.RemotePath, C.LocalPath);
				}
				catch (HJB ex)
				{
					string message = string.Format(PC, "Item '{0}' ({1}) not found.", item.O, item.M.IsLink ? "link" : (item.M.IsDirectory ? "directory" : "file"));
					GE(ex.InnerException, message, item.M.IsLink ? IO.TransferProblemType.SourceLinkInformationFailure : (item.M.IsDirectory ? IO.TransferProblemType.SourceDirectoryInformationFailure : IO.TransferProblemType.SourceFileInformationFailure), BD(item.M, null), AD(item.M, null), BatchProblemReactions.SkipRetry, out reaction);
					if (reaction == BatchProblemReactions.Skip)
					{
						item.H = true;
					}
					if (reaction == BatchProblemReactions.Retry)
					{
						item.I = false;
					}
					return;
				}
			}
			if (item.M.IsLink)
			{
				ProcessLink(item, BatchProblemReactions.SkipRetryFollowLink, out reaction);
				if (reaction == BatchProblemReactions.Skip)
				{
					item.H = true;
					return;
				}
				if (reaction == BatchProblemReactions.Retry)
				{
					item.I = false;
					return;
				}
			}
			if (item.M.IsFile)
			{
				// A source root that is a file is accepted only when its source's B is set.
				if (item.O.Length <= item.N.L.Length && !item.N.B)
				{
					throw TB(string.Format(PC, "Failed to obtain item for source item '{0}'.", item.O), null);
				}
				B.Add(item);
				C.BytesTotal += item.M.Length;
				C.FilesTotal++;
				return;
			}
			if (item.M.IsDirectory)
			{
				if (item.N.M.Flatten)
				{
					item.Q = item.N.D;
					C.DB(C.Item, BD(item.O, item.Q), AD(item.O, item.Q));
				}
				// With SC, a directory reached through a link is counted as one file and not
				// listed.
				if (SC && item.M.IsLink)
				{
					C.FilesTotal++;
					return;
				}
				bool listed = false;
				// A's size before listing, so children pushed before a failure can be removed and
				// a retry starts clean.
				int count = A.Count;
				try
				{
					DC("enumerating directory '{0}'", item.O);
					MC(JJB.U);
					if (QC)
					{
						ListLocalDirectory(item, true);
					}
					else
					{
						RB(item, true);
					}
					listed = true;
				}
				catch (HJB ex)
				{
					GE(ex.InnerException, ex.Message, IO.TransferProblemType.SourceDirectoryEnumerationFailure, BD(item.M, null), AD(item.M, null), BatchProblemReactions.SkipRetry, out reaction);
					if (count != A.Count)
					{
						A.RemoveRange(count, A.Count - count);
					}
					if (reaction == BatchProblemReactions.Retry)
					{
						item.I = false;
					}
					else
					{
						MC(JJB.W);
					}
				}
				finally
				{
					// JJB.Z is raised whenever listing did not finish, including when the failure
					// is rethrown.
					if (!listed)
					{
						MC(JJB.Z);
					}
				}
			}
			else
			{
				// The reaction is not used further; the item never enters B, and the next pop
				// removes it.
				Exception error = VB(string.Format("Unsupported source item type for '{0}'.", item.O), null, IO.TransferProblemType.SourceInvalidItemType);
				HE(error, IO.TransferProblemType.SourceInvalidItemType, BD(item.M, null), AD(item.M, null), BatchProblemReactions.Fail, BatchProblemReactions.Skip, out reaction);
			}
		}

		/// <summary>
		/// Reports LinkEncountered with the default from the link mode, and only FollowLink
		/// continues. After V(D), a true result from W reports LinkResumeNotSupported. A typeless
		/// link on the non-local side is resolved through OB. The item then takes the resolved
		/// target, keeping the link in OriginalLink. A file target must match MatchFile and a
		/// directory TraverseDirectory, else the reaction becomes Skip.
		/// </summary>
		private void ProcessLink(GJB item, BatchProblemReactions allowed, out BatchProblemReactions reaction)
		{
			DC("link found '{0}'", item.O);
			Exception error = VB(string.Format(PC, "Source item '{0}' is a link.", item.O), null, IO.TransferProblemType.LinkEncountered);
			HE(error, IO.TransferProblemType.LinkEncountered, BD(item.M, null), AD(item.M, null), GetLinkReaction(linkMode), allowed, out reaction);
			if (reaction != BatchProblemReactions.FollowLink)
			{
				return;
			}
			item.V(D);
			if (item.W(D))
			{
				ReportUnsupportedLinkResume(item, allowed, out reaction);
				if (reaction != BatchProblemReactions.FollowLink)
				{
					return;
				}
			}
			FJB resolved = item.M;
			if (!QC && HB && !resolved.IsFile && !resolved.IsDirectory)
			{
				try
				{
					resolved = OB(item.O, true, null);
				}
				catch (HJB ex)
				{
					// With SC the failure is not reported; the item is rebuilt through KJB.LB with
					// the same path and name and length 0, and processing goes on.
					if (SC)
					{
						resolved = new FJB((IO.FileSystemItem)KJB.LB(resolved.Path, resolved.Name, 0L), resolved.Name, resolved.Path);
					}
					else
					{
						string message = string.Format(PC, "Failed to resolve link '{0}': {1}", item.O, ex.Message);
						// Masking with SkipRetry narrows the caller's set, so FollowLink cannot be
						// chosen here.
						GE(ex.InnerException, message, IO.TransferProblemType.LinkResolvingFailure, BD(item.M, null), AD(item.M, null), allowed & BatchProblemReactions.SkipRetry, out reaction);
						return;
					}
				}
			}
			resolved.OriginalLink = item.M.UB;
			item.U(resolved);
			C.DB(resolved.UB, C.RemotePath, C.LocalPath);
			if (resolved.IsFile)
			{
				DC("link '{0}' points to a file", item.O);
				if (!item.T(D, IO.FileSetMatchMode.MatchFile))
				{
					reaction = BatchProblemReactions.Skip;
				}
			}
			else if (resolved.IsDirectory)
			{
				DC("link '{0}' points to a directory", item.O);
				if (!item.T(D, IO.FileSetMatchMode.TraverseDirectory))
				{
					reaction = BatchProblemReactions.Skip;
				}
			}
			else
			{
				DC("link '{0}' points to an unsupported item", item.O);
				error = VB(string.Format(PC, "Unsupported type of the link target for '{0}'.", item.O), null, IO.TransferProblemType.SourceInvalidItemType);
				HE(error, IO.TransferProblemType.SourceInvalidItemType, BD(item.M, null), AD(item.M, null), BatchProblemReactions.Fail, allowed & BatchProblemReactions.SkipRetry, out reaction);
			}
		}

		protected abstract object FC
		{
			get;
		}

		protected abstract bool GC
		{
			get;
		}

		protected abstract bool HC
		{
			get;
		}

		protected abstract bool IC
		{
			get;
		}

		protected abstract void JC(object args);

		protected abstract void KC(object args);

		protected abstract void LC(object args);

		/// <summary>
		/// Turns a state into a callback. A, B, U and V go to JC when GC is true, and C, E, I, J,
		/// M, N, O, W and Z raise nothing. Other states go to LC for deletions when IC is true, or
		/// to KC for other actions when HC is true; only the listed cases call. State Q throws on
		/// the KC path.
		/// </summary>
		protected virtual void MC(JJB state)
		{
			switch (state)
			{
			case JJB.A:
			case JJB.B:
			case JJB.U:
			case JJB.V:
				if (GC)
				{
					JC(PJB.L(CJB.A(state), C));
				}
				break;
			case JJB.C:
			case JJB.E:
			case JJB.I:
			case JJB.J:
			case JJB.M:
			case JJB.N:
			case JJB.O:
			case JJB.W:
			case JJB.Z:
				break;
			default:
				if (C.Action == IO.TransferAction.Deleting)
				{
					if (IC)
					{
						switch (state)
						{
						case JJB.D:
						case JJB.L:
						case JJB.R:
						case JJB.T:
						case JJB.AB:
							LC(PJB.N(CJB.B(state), C));
							break;
						}
					}
				}
				else if (HC)
				{
					switch (state)
					{
					case JJB.D:
						// D starts a file, so the per-file counters are reset to the item's
						// Length; L and AB set the total to -1.
						C.CurrentFileBytesTotal = C.Item.Length;
						C.CurrentFileBytesTransferred = 0L;
						KC(PJB.M(CJB.C(state), C, 0L, 0));
						break;
					case JJB.H:
						KC(PJB.M(CJB.C(state), C, 0L, 0));
						break;
					case JJB.L:
					case JJB.AB:
						C.CurrentFileBytesTotal = -1L;
						C.CurrentFileBytesTransferred = 0L;
						KC(PJB.M(CJB.C(state), C, 0L, 0));
						break;
					case JJB.Q:
						throw new InvalidOperationException("Internal error, should not occur.");
					}
				}
				break;
			}
		}

		/// <summary>
		/// TransferFileContent calls this when QC holds and Z is not None, so a subclass enabling Z
		/// on that side must override it.
		/// </summary>
		protected virtual void QB(string path, FJB item)
		{
			throw new NotImplementedException("SetItemFileSystemDates is not available in the local file system.");
		}

		protected abstract void WB(string path);

		protected abstract long XB(FJB source, FJB target, string sourcePath, string targetPath, bool overwrite);

		protected abstract long XB(FJB source, FJB target, string sourcePath, string targetPath, long sourceOffset, long targetOffset);

		protected abstract long YB(FJB source, FJB target, string sourcePath, string targetPath, bool overwrite);

		protected abstract long YB(FJB source, FJB target, string sourcePath, string targetPath, long sourceOffset, long targetOffset);

		/// <summary>
		/// Walks B from the end, so each directory comes before its contents. Before each item,
		/// queued directories that do not contain it are finalized newest first, since all their
		/// contents are done. Files are copied unless SC holds, and finalized under SC or after a
		/// successful move. Directories are reported, created unless SC or Flatten applies, and
		/// queued under SC or a successful WC move.
		/// </summary>
		private void TransferItems()
		{
			DC("starting transfer of {0}", (!SC) ? "files" : "files and links");
			LJB saved = C.CB();
			try
			{
				List<GJB> directories = new List<GJB>();
				// CreateTargetDirectory may move currentIndex past a failed directory's contents
				// through SkipDirectoryItems.
				for (currentIndex = B.Count - 1; currentIndex >= 0; currentIndex--)
				{
					AC();
					GJB item = B[currentIndex];
					for (int i = directories.Count - 1; i >= 0; i--)
					{
						if (IsWithin(item.O, directories[i].O))
						{
							break;
						}
						FinalizeItem(directories[i]);
						directories.RemoveAt(i);
					}
					bool success = true;
					if (item.M.IsFile)
					{
						if (!SC)
						{
							success = TransferFile(item);
						}
						if (SC || (success && VC))
						{
							FinalizeItem(item);
						}
					}
					else
					{
						ReportDirectory(item);
						if (!SC && !item.N.M.Flatten)
						{
							success = CreateTargetDirectory(item);
						}
						if (SC || (success && WC))
						{
							directories.Add(item);
						}
					}
				}
				for (int i = directories.Count - 1; i >= 0; i--)
				{
					FinalizeItem(directories[i]);
				}
			}
			finally
			{
				C.DB(saved.Item, saved.RemotePath, saved.LocalPath);
			}
		}

		/// <summary>
		/// Points C at the directory, with source and target placed on the local and non-local side
		/// by QC, then raises JJB.L.
		/// </summary>
		private void ReportDirectory(GJB item)
		{
			string sourcePath = item.O;
			string targetPath = item.Q;
			string localPath = AD(sourcePath, targetPath);
			string remotePath = BD(sourcePath, targetPath);
			C.DB(item.M.UB, remotePath, localPath);
			MC(JJB.L);
		}

		/// <summary>
		/// Ensures C.V exists on the target side; MC gets the final state unless the directory
		/// already existed. O is the default and M means created. N means skipped:
		/// SkipDirectoryItems then counts the contents as processed, and false is returned. A
		/// non-directory in the way becomes a TargetDirectoryCreationFailure. Retry loops, and
		/// Rename retries with the last segment replaced.
		/// </summary>
		private bool CreateTargetDirectory(GJB item)
		{
			bool report = true;
			JJB state = JJB.O;
			try
			{
				CheckItemName(false, item, ref state);
				if (state == JJB.N)
				{
					SkipDirectoryItems();
					return false;
				}
				while (true)
				{
					AC();
					try
					{
						FJB target;
						try
						{
							target = GetItem(C.V, false, true);
						}
						catch (HJB infoError)
						{
							throw new HJB(string.Format(PC, "Failed to obtain information for target path '{0}'.", C.V), infoError.InnerException);
						}
						if (target == null)
						{
							// The target is the non-local side when QC holds, so WB creates it
							// there; otherwise it is created locally.
							if (QC)
							{
								WB(C.RemotePath);
							}
							else
							{
								CreateLocalDirectory(C.LocalPath);
							}
							state = JJB.M;
						}
						else if (target.IsDirectory)
						{
							report = false;
						}
						else
						{
							Exception error = VB(string.Format(PC, "Target path '{0}' is not a directory.", C.V), null, IO.TransferProblemType.FileExists);
							throw new HJB(string.Format(PC, "Failed to create directory '{0}'.", C.V), error);
						}
						return true;
					}
					catch (HJB ex)
					{
						BatchProblemReactions reaction;
						NJB problem = GE(ex.InnerException, ex.Message, IO.TransferProblemType.TargetDirectoryCreationFailure, BD(item.M, null), AD(item.M, null), BatchProblemReactions.SkipRetryRename, out reaction);
						if (reaction == BatchProblemReactions.Retry)
						{
							continue;
						}
						if (reaction == BatchProblemReactions.Rename)
						{
							string renamed = ReplaceLastSegment(C.V, E, problem.NewName);
							if (QC)
							{
								C.RemotePath = renamed;
							}
							else
							{
								C.LocalPath = renamed;
							}
							continue;
						}
						state = JJB.N;
						SkipDirectoryItems();
						return false;
					}
				}
			}
			finally
			{
				if (report)
				{
					MC(state);
				}
			}
		}

		/// <summary>
		/// Copies one file to C.V. It checks the name, optionally refreshes the source (BB),
		/// negotiates with an existing target, and then calls TransferFileContent. A refresh
		/// corrects BytesTotal by the change in length: 100 bytes collected and 150 now adds 50.
		/// The finally block always counts the file as processed with its current Length and raises
		/// the final state. Only H counts as transferred and returns true.
		/// </summary>
		private bool TransferFile(GJB item)
		{
			bool append = false;
			bool resume = false;
			bool overwrite = false;
			C.DB(item.M.UB, BD(item.O, item.Q), AD(item.O, item.Q));
			DC("transferring file '{0}'", item.O);
			MC(JJB.D);
			JJB state = JJB.J;
			try
			{
				CheckItemName(true, item, ref state);
				if (state == JJB.I)
				{
					return false;
				}
				BatchProblemReactions reaction;
				FJB source = item.M;
				while (true)
				{
					AC();
					if (!BB)
					{
						break;
					}
					try
					{
						source = GetItem(item.O, true, true, item.M);
						if (source == null)
						{
							throw new HJB(null, null);
						}
						if (source.IsDirectory)
						{
							throw VB("Source is not a file.", null, IO.TransferProblemType.SourceFileInformationFailure);
						}
						if (source.Length != item.M.Length)
						{
							C.BytesTotal += source.Length - item.M.Length;
						}
						item.U(source);
						C.DB(source.UB, C.RemotePath, C.LocalPath);
						break;
					}
					catch (HJB ex)
					{
						string message = (ex.InnerException == null) ? string.Format(PC, "Source file '{0}' not found.", item.O) : string.Format(PC, "Failed to obtain information for source file '{0}'.", item.O);
						GE(ex.InnerException, message, IO.TransferProblemType.SourceFileInformationFailure, BD(item.M, null), AD(item.M, null), BatchProblemReactions.SkipRetry, out reaction);
						if (reaction == BatchProblemReactions.Retry)
						{
							continue;
						}
						state = JJB.I;
						return false;
					}
				}
				FJB target = null;
				FJB remoteItem = null;
				FJB localItem = null;
				bool ready = false;
				while (!ready)
				{
					AC();
					DC("initializing target file '{0}'", C.V);
					try
					{
						target = GetItem(C.V, false, true);
					}
					catch (HJB ex)
					{
						GE(ex.InnerException, string.Format(PC, "Failed to obtain information for target path '{0}'.", C.V), IO.TransferProblemType.TargetInformationFailure, BD(item.M, null), AD(item.M, null), BatchProblemReactions.SkipRetry, out reaction);
						if (reaction == BatchProblemReactions.Retry)
						{
							continue;
						}
						state = JJB.I;
						return false;
					}
					localItem = AD(source, target);
					remoteItem = BD(source, target);
					if (target == null)
					{
						break;
					}
					Exception error = VB(string.Format(PC, "Target {1} '{0}' already exists.", C.V, target.IsDirectory ? "directory" : "file"), null, IO.TransferProblemType.FileExists);
					bool targetIsFile = target.IsFile;
					// Resume is offered only onto a shorter existing file, and the overwrite and
					// append reactions only onto a file. A directory in the way allows just skip,
					// retry, rename, cancel or fail.
					bool canResume = targetIsFile && source.Length > target.Length;
					BatchProblemReactions defaultReaction = GetExistingFileReaction(existingFilesAction, targetIsFile, canResume);
					BatchProblemReactions allowed = BatchProblemReactions.SkipRetryRename;
					if (canResume)
					{
						allowed |= BatchProblemReactions.Resume;
					}
					if (target.IsFile)
					{
						allowed |= BatchProblemReactions.Append | BatchProblemReactions.Overwrite | BatchProblemReactions.OverwriteIfOlder | BatchProblemReactions.OverwriteIfDifferentSize;
					}
					NJB problem = HE(error, IO.TransferProblemType.FileExists, remoteItem, localItem, defaultReaction, allowed, out reaction);
					switch (reaction)
					{
					case BatchProblemReactions.Skip:
						state = JJB.I;
						return false;
					case BatchProblemReactions.Append:
						append = true;
						ready = true;
						break;
					case BatchProblemReactions.Overwrite:
						overwrite = true;
						ready = true;
						break;
					case BatchProblemReactions.OverwriteIfOlder:
					{
						// A comparison of zero or below skips the file; a null result overwrites
						// it.
						int? comparison = SJB.Z(source.LastWriteTime, target.LastWriteTime, AB);
						if (comparison.HasValue && comparison.Value <= 0)
						{
							state = JJB.I;
							return false;
						}
						overwrite = true;
						ready = true;
						break;
					}
					case BatchProblemReactions.OverwriteIfDifferentSize:
						if (source.Length == target.Length)
						{
							state = JJB.I;
							return false;
						}
						overwrite = true;
						ready = true;
						break;
					// Rename changes C's target-side path and loops, so the new name is looked up
					// and may conflict again.
					case BatchProblemReactions.Rename:
					{
						string renamed = ReplaceLastSegment(C.V, E, problem.NewName);
						if (QC)
						{
							C.RemotePath = renamed;
						}
						else
						{
							C.LocalPath = renamed;
						}
						break;
					}
					// Retry loops and looks the target up again.
					case BatchProblemReactions.Retry:
						break;
					case BatchProblemReactions.Resume:
						resume = true;
						ready = true;
						break;
					default:
						throw new InvalidOperationException(string.Format(PC, "Unexpected reaction '{0}'.", reaction));
					}
				}
				state = TransferFileContent(item.O, C.V, source, target, remoteItem, localItem, append, resume, overwrite);
			}
			finally
			{
				C.BytesProcessed += item.M.Length;
				C.FilesProcessed++;
				if (state == JJB.H)
				{
					C.FilesTransferred++;
				}
				MC(state);
			}
			return state == JJB.H;
		}

		/// <summary>
		/// XB is used when QC holds (the source is local), YB otherwise. Append copies the whole
		/// source after the existing target (offsets 0 and target.Length). Resume continues both at
		/// target.Length, so with a 400-byte target both start at byte 400. Otherwise the plain
		/// overload gets the overwrite flag. Times from Z are then set on the target side, and
		/// Retry repeats the whole copy.
		/// </summary>
		private JJB TransferFileContent(string sourcePath, string targetPath, FJB source, FJB target, FJB remoteItem, FJB localItem, bool append, bool resume, bool overwrite)
		{
			DC("transferring '{0}' to '{1}'", sourcePath, targetPath);
			MC(JJB.E);
			while (true)
			{
				AC();
				try
				{
					if (append)
					{
						if (QC)
						{
							XB(source, target, sourcePath, targetPath, 0L, target.Length);
						}
						else
						{
							YB(source, target, sourcePath, targetPath, 0L, target.Length);
						}
					}
					else if (resume)
					{
						if (QC)
						{
							XB(source, target, sourcePath, targetPath, target.Length, target.Length);
						}
						else
						{
							YB(source, target, sourcePath, targetPath, target.Length, target.Length);
						}
					}
					else if (QC)
					{
						XB(source, target, sourcePath, targetPath, overwrite);
					}
					else
					{
						YB(source, target, sourcePath, targetPath, overwrite);
					}
					if (Z != IO.ItemDateTimes.None)
					{
						if (QC)
						{
							QB(targetPath, source);
						}
						else
						{
							SetLocalItemTimes(targetPath, source);
						}
					}
					return JJB.H;
				}
				catch (HJB ex)
				{
					BatchProblemReactions reaction;
					GE(ex.InnerException, ex.Message, IO.TransferProblemType.TargetInformationFailure, remoteItem, localItem, BatchProblemReactions.SkipRetry, out reaction);
					if (reaction == BatchProblemReactions.Retry)
					{
						continue;
					}
					return JJB.I;
				}
			}
		}

		private FJB GetItem(string path, bool isSource, bool refresh)
		{
			return GetItem(path, isSource, refresh, null);
		}

		/// <summary>
		/// Local-side paths go to GetLocalItem. On the other side, a path that trims to empty or
		/// '.' comes from FJB.TB without a lookup. Otherwise OB is used when refresh is asked and
		/// HB holds, and PB in all other cases.
		/// </summary>
		private FJB GetItem(string path, bool isSource, bool refresh, FJB current)
		{
			if (QC == isSource)
			{
				return GetLocalItem(path);
			}
			string trimmed = path.TrimEnd(OC);
			if (trimmed.Length == 0)
			{
				return FJB.TB(path);
			}
			if (trimmed.Equals(".", StringComparison.Ordinal))
			{
				return FJB.TB(path);
			}
			if (refresh && HB)
			{
				return OB(path, false, current);
			}
			return PB(path, current);
		}

		/// <summary>
		/// Deletes the item on the source side after its transfer, or as the whole job under SC.
		/// Under SC with BB the item is fetched again, and BytesTotal follows any change. A file
		/// growing from 10 to 15 bytes adds 5, and a directory that became a file adds the file's
		/// length. A file that became a directory subtracts its old length. Otherwise a directory
		/// is deleted only if listing it counts zero entries, and a non-empty one reports no state.
		/// </summary>
		private void FinalizeItem(GJB item)
		{
			BatchProblemReactions reaction;
			bool proceed = true;
			string path = item.O;
			// Only the source side's path is set in C.
			string localPath = AD(path, null);
			string remotePath = BD(path, null);
			C.DB(item.M.UB, remotePath, localPath);
			DC("finalizing item '{0}'", path);
			if (SC && item.M.IsFile)
			{
				MC(JJB.D);
			}
			JJB state = item.M.IsFile ? JJB.J : JJB.O;
			try
			{
				if (SC)
				{
					while (true)
					{
						AC();
						if (!BB)
						{
							break;
						}
						try
						{
							FJB refreshed = GetItem(path, true, true, item.M);
							if (refreshed == null)
							{
								throw new HJB(null, null);
							}
							if (item.M.IsFile == refreshed.IsFile)
							{
								if (refreshed.IsFile)
								{
									if (refreshed.Length != item.M.Length)
									{
										C.BytesTotal += refreshed.Length - item.M.Length;
									}
								}
							}
							else if (refreshed.IsFile)
							{
								C.BytesTotal += refreshed.Length;
							}
							else
							{
								C.BytesTotal -= item.M.Length;
							}
							item.U(refreshed);
							C.DB(refreshed.UB, remotePath, null);
							break;
						}
						catch (HJB ex)
						{
							string message = (ex.InnerException != null) ? string.Format(PC, "Failed to obtain information for target item '{0}' ({1}).", path, item.M.IsFile ? "file" : "directory") : string.Format(PC, "Item '{0}' ({1}) not found.", path, item.M.IsFile ? "file" : "directory");
							GE(ex.InnerException, message, item.M.IsFile ? IO.TransferProblemType.SourceFileInformationFailure : IO.TransferProblemType.SourceDirectoryInformationFailure, item.M, null, BatchProblemReactions.SkipRetry, out reaction);
							if (reaction == BatchProblemReactions.Retry)
							{
								continue;
							}
							return;
						}
					}
				}
				else if (item.M.IsDirectory)
				{
					if (QC)
					{
						proceed = (ListLocalDirectory(item, false) == 0);
					}
					else
					{
						proceed = (RB(item, false) == 0);
					}
				}
				if (proceed)
				{
					state = DeleteItem(path, item.M);
				}
			}
			finally
			{
				if (SC && (item.M.IsFile || item.M.IsLink))
				{
					C.FilesProcessed++;
					if (item.M.IsFile)
					{
						C.BytesProcessed += item.M.Length;
					}
					if (state == JJB.R)
					{
						C.FilesTransferred++;
					}
					if (state == JJB.T && item.M.IsLink)
					{
						C.FilesTransferred++;
					}
				}
				if (proceed)
				{
					MC(state);
				}
			}
		}

		private JJB DeleteItem(string path, FJB item)
		{
			while (true)
			{
				AC();
				try
				{
					if (QC)
					{
						DeleteLocalItem(item);
					}
					else
					{
						ZB(item, path);
					}
					return item.IsFile ? JJB.R : JJB.T;
				}
				catch (HJB ex)
				{
					BatchProblemReactions reaction;
					GE(ex.InnerException, ex.Message, item.IsFile ? IO.TransferProblemType.TargetFileDeletionFailure : IO.TransferProblemType.TargetDirectoryDeletionFailure, item, null, BatchProblemReactions.SkipRetry, out reaction);
					if (reaction == BatchProblemReactions.Retry)
					{
						continue;
					}
					return item.IsFile ? JJB.I : JJB.N;
				}
			}
		}

		/// <summary>
		/// Offers the caller's allowed set with Fail as the default.
		/// </summary>
		private void ReportUnsupportedLinkResume(GJB item, BatchProblemReactions allowed, out BatchProblemReactions reaction)
		{
			Exception error = VB(string.Format(PC, "Failed to resume the link '{0}'. Link resumption is not supported in the local file system.", item.O), null, IO.TransferProblemType.LinkResumeNotSupported);
			HE(error, IO.TransferProblemType.LinkResumeNotSupported, BD(item.M, null), AD(item.M, null), BatchProblemReactions.Fail, allowed, out reaction);
		}

		private void CheckItemName(bool isSource, GJB item, ref JJB state)
		{
			string name = item.M.Name;
			if (name.Length > 0)
			{
				if (name.IndexOfAny(QC ? KB : XC) < 0)
				{
					return;
				}
			}
			IO.TransferProblemType problemType = isSource ? IO.TransferProblemType.SourceNameNotValid : IO.TransferProblemType.TargetNameNotValid;
			Exception error;
			if (isSource)
			{
				error = VB(string.Format(PC, "The name of the source item '{0}' is not valid on the target file system.", name), null, problemType);
			}
			else
			{
				error = VB(string.Format(PC, "The name of the target item '{0}' is not valid on the target file system.", name), null, problemType);
			}
			BatchProblemReactions reaction;
			NJB problem = HE(error, problemType, BD(item.M, null), AD(item.M, null), BatchProblemReactions.Fail, BatchProblemReactions.SkipRename, out reaction);
			if (reaction == BatchProblemReactions.Skip)
			{
				state = (isSource ? JJB.I : JJB.N);
				return;
			}
			if (reaction == BatchProblemReactions.Rename)
			{
				string renamed = C.V.Remove(C.V.Length - name.Length, name.Length) + problem.NewName;
				if (QC)
				{
					C.RemotePath = renamed;
				}
				else
				{
					C.LocalPath = renamed;
				}
			}
		}

		/// <summary>
		/// Builds the exception with VB. When SB is false it is thrown at once; otherwise HE asks
		/// for a reaction with Fail as the default.
		/// </summary>
		protected NJB GE(Exception innerException, string message, IO.TransferProblemType problemType, FJB remoteItem, FJB localItem, BatchProblemReactions allowed, out BatchProblemReactions reaction)
		{
			Exception error = VB(message, innerException, problemType);
			if (!SB())
			{
				throw error;
			}
			return HE(error, problemType, remoteItem, localItem, BatchProblemReactions.Fail, allowed, out reaction);
		}

		/// <summary>
		/// BC may supply a replacement, which is thrown before anything is asked. Cancel and Fail
		/// are always added to the allowed set. After EC, problem.Reaction is checked. An allowed
		/// reaction is returned through the out parameter, Cancel and Fail throw, Rename also
		/// requires NewName, and a reaction outside the set throws InvalidOperationException.
		/// </summary>
		protected NJB HE(Exception error, IO.TransferProblemType problemType, FJB remoteItem, FJB localItem, BatchProblemReactions defaultReaction, BatchProblemReactions allowed, out BatchProblemReactions reaction)
		{
			Exception replacement = BC(error);
			if (replacement != null)
			{
				throw replacement;
			}
			allowed |= BatchProblemReactions.Cancel | BatchProblemReactions.Fail;
			NJB problem = new NJB(QC ? remoteItem : localItem, error, C.Action, problemType, C.LocalPath, (localItem != null) ? (IO.LocalItem)localItem.UB : null, C.RemotePath, (remoteItem != null) ? remoteItem.UB : null, defaultReaction, allowed, QC ? KB : XC, C.UserState);
			EC(problem, remoteItem, localItem);
			switch (problem.Reaction)
			{
			case BatchProblemReactions.Retry:
			case BatchProblemReactions.FollowLink:
			case BatchProblemReactions.Skip:
			case BatchProblemReactions.Append:
			case BatchProblemReactions.Resume:
			case BatchProblemReactions.Overwrite:
			case BatchProblemReactions.OverwriteIfOlder:
			case BatchProblemReactions.OverwriteIfDifferentSize:
				if ((allowed & problem.Reaction) == 0)
				{
					break;
				}
				reaction = problem.Reaction;
				return problem;
			case BatchProblemReactions.Cancel:
				throw VB("Canceled by user.", error, IO.TransferProblemType.CanceledByUser);
			case BatchProblemReactions.Fail:
				throw error;
			case BatchProblemReactions.Rename:
				if ((allowed & BatchProblemReactions.Rename) == 0)
				{
					break;
				}
				if (problem.NewName == null)
				{
					throw new InvalidOperationException("BatchActionException.NewName is null.", error);
				}
				reaction = BatchProblemReactions.Rename;
				return problem;
			default:
				throw new InvalidOperationException(string.Format(PC, "Invalid reply '{0}'.", problem.Reaction), error);
			}
			throw new InvalidOperationException(string.Format(PC, "Not allowed reply '{0}' for problem '{1}'.", problem.Reaction, problemType), error);
		}

		/// <summary>
		/// Returns null for a missing path and wraps security, access and I/O errors in HJB, which
		/// the callers catch to offer reactions.
		/// </summary>
		private FJB GetLocalItem(string path)
		{
			try
			{
				var localItem = new IO.LocalItem(path);

				if (!localItem.Exists)
				{
					return null;
				}
				return new FJB(localItem);
			}
			catch (System.Security.SecurityException ex)
			{
				throw new HJB(ex);
			}
			catch (UnauthorizedAccessException ex2)
			{
				throw new HJB(ex2);
			}
			catch (System.IO.IOException ex3)
			{
				throw new HJB(ex3);
			}
		}

		/// <summary>
		/// Wraps the same three error types in HJB with a message naming the item, for DeleteItem's
		/// Skip/Retry handling.
		/// </summary>
		private void DeleteLocalItem(FJB item)
		{
			try
			{
				((IO.LocalItem)item.UB).Delete();
			}
			catch (System.Security.SecurityException ex)
			{
				string message = string.Format(PC, "Unable to delete target item '{0}' ({1}).", item.Path, item.IsFile ? "file" : "directory") + ex.Message;
				throw new HJB(message, ex);
			}
			catch (UnauthorizedAccessException ex2)
			{
				string message2 = string.Format(PC, "Unable to delete target item '{0}' ({1}).", item.Path, item.IsFile ? "file" : "directory") + ex2.Message;
				throw new HJB(message2, ex2);
			}
			catch (System.IO.IOException ex3)
			{
				string message3 = string.Format(PC, "Unable to delete target item '{0}' ({1}).", item.Path, item.IsFile ? "file" : "directory") + ex3.Message;
				throw new HJB(message3, ex3);
			}
		}

		/// <summary>
		/// With addItems, it pushes matching files and then every subdirectory onto A via KD, so
		/// subdirectories are popped first; FB is left out. Without addItems it only counts
		/// entries, and FinalizeItem uses that count to test emptiness. The result counts every
		/// file and subdirectory found, pushed or not.
		/// </summary>
		private int ListLocalDirectory(GJB item, bool addItems)
		{
			int result;
			try
			{
				Rebex.IO.LocalItem localItem = (Rebex.IO.LocalItem)item.M.UB;
				if (addItems)
				{
					Rebex.IO.LocalItem[] directories = localItem.GetDirectories();
					Rebex.IO.LocalItem[] files = localItem.GetFiles();
					foreach (Rebex.IO.LocalItem file in files)
					{
						if (FB != null && string.Compare(FB, file.FullPath, StringComparison.OrdinalIgnoreCase) == 0)
						{
							continue;
						}
						if (item.N.N(file.FullPath, D, IO.FileSetMatchMode.MatchFile))
						{
							KD(item, new FJB(file));
							DC("added file '{0}'", file.FullPath);
						}
					}
					foreach (Rebex.IO.LocalItem directory in directories)
					{
						if (FB != null && string.Compare(FB, directory.FullPath, StringComparison.OrdinalIgnoreCase) == 0)
						{
							continue;
						}
						KD(item, new FJB(directory));
						DC("added subdirectory '{0}'", directory.FullPath);
					}
					result = files.Length + directories.Length;
				}
				else
				{
					result = System.IO.Directory.GetFiles(localItem.FullPath).Length + System.IO.Directory.GetDirectories(localItem.FullPath).Length;
				}
			}
			catch (System.Security.SecurityException ex)
			{
				string message = string.Format(PC, "Unable to list source directory '{0}'.", item.O) + ex.Message;
				throw new HJB(message, ex);
			}
			catch (UnauthorizedAccessException ex2)
			{
				string message2 = string.Format(PC, "Unable to list source directory '{0}'.", item.O) + ex2.Message;
				throw new HJB(message2, ex2);
			}
			catch (System.IO.IOException ex3)
			{
				string message3;
				// An I/O error on a link whose path OKB.H accepts gets the loop message.
				if (item.M.IsLink && OKB.H(item.O))
				{
					message3 = string.Format(PC, "Unable to list source directory '{0}'. Loop detected (symbolic link to itself or one of its parent directories). ", item.O) + ex3.Message;
				}
				else
				{
					message3 = string.Format(PC, "Unable to list source directory '{0}'.", item.O) + ex3.Message;
				}
				throw new HJB(message3, ex3);
			}
			return result;
		}

		/// <summary>
		/// Errors become HJB so CreateTargetDirectory can offer retry, rename or skip.
		/// </summary>
		private void CreateLocalDirectory(string path)
		{
			try
			{
				string fullPath = SJB.I(path);
				OKB.I(fullPath);
			}
			catch (UnauthorizedAccessException ex)
			{
				string message = string.Format(PC, "Unable to create target directory '{0}'.", path) + ex.Message;
				throw new HJB(message, ex);
			}
			catch (System.IO.IOException ex2)
			{
				string message2 = string.Format(PC, "Unable to create target directory '{0}'.", path) + ex2.Message;
				throw new HJB(message2, ex2);
			}
		}

		/// <summary>
		/// Errors become HJB, which TransferFileContent turns into a Skip/Retry problem.
		/// </summary>
		private void SetLocalItemTimes(string path, FJB item)
		{
			try
			{
				OKB.R(path, item, Z);
			}
			catch (UnauthorizedAccessException ex)
			{
				string message = string.Format(PC, "Unable to set target item '{0}' time.", path) + ex.Message;
				throw new HJB(message, ex);
			}
			catch (System.IO.IOException ex2)
			{
				string message2 = string.Format(PC, "Unable to set target item '{0}' time.", path) + ex2.Message;
				throw new HJB(message2, ex2);
			}
		}
	}
}
