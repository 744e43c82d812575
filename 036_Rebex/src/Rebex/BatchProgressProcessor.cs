/*
 * Turns batch problem arguments and transfer progress into dictionaries keyed by the integer value
 * of BatchProgressState, and computes the percentages stored in them. Each Setup method builds a
 * fresh Dictionary<int, object> with its own set of keys, and Get<T> reads one value back by key,
 * so a reader may ask only for keys that the matching Setup method added. Problem reactions are
 * translated between the BatchProblemReactions flags carried by BatchProblemEventArgsInternal and
 * TransferProblemReaction. The three overwrite variants of BatchProblemReactions become Overwrite
 * plus a separate OverwriteCondition. All members are static and share no state.
 */
using Rebex.IO;
using System;
using System.Collections.Generic;

namespace Rebex
{
    /// <summary>
    /// Assembles the Dictionaries holding the progress state.
    /// </summary>
    internal class BatchProgressProcessor
    {
        /// <summary>
        /// Returns a value clamped to the range 0 to 100; for example, 250 of 1000 gives 25.0.
        /// </summary>
        public static double CalculatePercentage(long numerator, long denominator)
        {
            // A negative total is treated as unknown and reported as 0.
            if (denominator < 0) return 0;
            // This test also covers a zero total with a non-negative numerator (0 of 0 gives 100),
            // so the division below never runs with a zero denominator in that case.
            if (numerator >= denominator) return 100;

            // The multiplication is done in double, so 100 * numerator cannot overflow a long.
            double percentageDouble = 100d * numerator / denominator;
            // These clamps catch results the early returns miss, such as a negative numerator
            // giving a negative value.
            if (percentageDouble >= 100) return 100;
            if (percentageDouble <= 0) return 0;

            return percentageDouble;
        }

        /// <summary>
        /// Calculates the percent according to transfer action and callback type
        /// </summary>
        /// <param name="transferAction"></param>
        /// <param name="callbackType"></param>
        /// <param name="totalPercentage"></param>
        /// <returns></returns>
        public static int CalculatePercent(TransferAction transferAction, BatchTransferCallbackType callbackType, double totalPercentage)
        {
            // A remote delete reports only 0 or 100, because it has no byte progress to show.
            int percent;
            if (transferAction == TransferAction.RemoteDelete)
            {
                switch (callbackType)
                {
                    case BatchTransferCallbackType.Finished:
                    case BatchTransferCallbackType.Transferred: percent = 100; break;
                    default: percent = 0; break;
                }
            }
            else // file, dir
            {
                // Callbacks that fire before or around data movement, and directory callbacks,
                // report 0. Every other callback truncates the total, so 99.9 becomes 99.
                switch (callbackType)
                {
                    case BatchTransferCallbackType.Starting:
                    case BatchTransferCallbackType.StartingToPrepare:
                    case BatchTransferCallbackType.Prepared:
                    case BatchTransferCallbackType.StartingDirectory:
                    case BatchTransferCallbackType.DirectoryFinished: percent = 0; break;
                    default: percent = (int)totalPercentage; break;
                }
            }
            return percent;
        }

        /// <summary>
        /// Gets the value for given Enum
        /// </summary>
        /// <param name="ohHaiDictionaryImSorry"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static T Get<T>(object ohHaiDictionaryImSorry, BatchProgressState key)
        {
            // The argument is taken as object. Anything that is not a Dictionary<int, object>,
            // including null, yields default(T) instead of throwing.
            Dictionary<int, object> progressDictionary = ohHaiDictionaryImSorry as Dictionary<int, object>;
            if (progressDictionary == null)
                return default(T);
            // A key the dictionary lacks throws KeyNotFoundException. A stored value whose boxed
            // type does not match T throws InvalidCastException. For example, asking a
            // SetupTransferStateRemote dictionary for Action fails, because that method never adds
            // the key.
            return (T)progressDictionary[(int)key];
        }

        /// <summary>
        /// Maps a single TransferProblemReaction, plus the overwrite condition, to one
        /// BatchProblemReactions value. It is the inverse of the private overload below combined
        /// with TranslateOverwriteCondition. Any value not listed, such as Append or a combination
        /// of flags, throws InvalidOperationException.
        /// </summary>
        public static BatchProblemReactions TranslateReaction(TransferProblemReaction reaction, OverwriteCondition overwriteCondition)
        {
            switch (reaction)
            {
                 case TransferProblemReaction.Cancel: return BatchProblemReactions.Cancel;
                 case TransferProblemReaction.Fail: return BatchProblemReactions.Fail;
                 case TransferProblemReaction.Skip: return BatchProblemReactions.Skip;
                 case TransferProblemReaction.Rename: return BatchProblemReactions.Rename;
                 case TransferProblemReaction.Retry: return BatchProblemReactions.Retry;
                 case TransferProblemReaction.Resume: return BatchProblemReactions.Resume;
                 case TransferProblemReaction.FollowLink: return BatchProblemReactions.FollowLink;
 
                 // Overwrite alone is not specific enough, so the condition picks the variant; for
                 // example, Overwrite with Older gives OverwriteIfOlder.
                 case TransferProblemReaction.Overwrite:
                    switch (overwriteCondition)
	                {
                        case OverwriteCondition.Always: return BatchProblemReactions.Overwrite;
                        case OverwriteCondition.DifferentSize: return BatchProblemReactions.OverwriteIfDifferentSize;
                        case OverwriteCondition.Older: return BatchProblemReactions.OverwriteIfOlder;
                        default: throw new InvalidOperationException("Invalid OverwriteCondition");
	                }
                default: throw new InvalidOperationException("Invalid TransferProblemReaction");
            }
        }

        /// <summary>
        /// Accepts exactly one listed value. Combined flags, or values such as Append, fall to the
        /// default branch and throw NotImplementedException.
        /// </summary>
        private static TransferProblemReaction TranslateReaction(BatchProblemReactions reaction)
        {
            switch (reaction)
            {
                case BatchProblemReactions.Cancel: return TransferProblemReaction.Cancel;
                case BatchProblemReactions.Fail: return TransferProblemReaction.Fail;
                case BatchProblemReactions.Skip: return TransferProblemReaction.Skip;
                case BatchProblemReactions.Rename: return TransferProblemReaction.Rename;
                case BatchProblemReactions.Retry: return TransferProblemReaction.Retry;
                case BatchProblemReactions.Resume: return TransferProblemReaction.Resume;
                case BatchProblemReactions.FollowLink: return TransferProblemReaction.FollowLink;

                // All three overwrite variants lose their condition here.
                // SetupBatchProblemProgressState stores the condition separately, through
                // TranslateOverwriteCondition.
                case BatchProblemReactions.OverwriteIfOlder:
                case BatchProblemReactions.OverwriteIfDifferentSize:
                case BatchProblemReactions.Overwrite:
                    return TransferProblemReaction.Overwrite;
                default: throw new NotImplementedException("Dear coder, someone forgot to splitch the code...");
            }
        }

        /// <summary>
        /// Translates a flag set bit by bit. Each recognised flag is added to the result and
        /// cleared from the input, so any bit left over at the end is one this method does not map.
        /// For example, Skip | OverwriteIfOlder gives Skip | Overwrite.
        /// </summary>
        private static TransferProblemReaction TranslateMultipleReactions(BatchProblemReactions reaction)
        {
            TransferProblemReaction resReaction = 0;

            // The AllOverwrites mask folds any mix of overwrite variants into a single Overwrite
            // flag.
            if ((reaction & BatchProblemReactions.AllOverwrites) != 0)
            {
                resReaction |= TransferProblemReaction.Overwrite;
                reaction &= ~BatchProblemReactions.AllOverwrites;
            }
            if ((reaction & BatchProblemReactions.Cancel) != 0)
            {
                resReaction |= TransferProblemReaction.Cancel;
                reaction &= ~BatchProblemReactions.Cancel;
            }
            if ((reaction & BatchProblemReactions.Fail) != 0)
            {
                resReaction |= TransferProblemReaction.Fail;
                reaction &= ~BatchProblemReactions.Fail;
            }
            if ((reaction & BatchProblemReactions.Skip) != 0)
            {
                resReaction |= TransferProblemReaction.Skip;
                reaction &= ~BatchProblemReactions.Skip;
            }
            if ((reaction & BatchProblemReactions.Retry) != 0)
            {
                resReaction |= TransferProblemReaction.Retry;
                reaction &= ~BatchProblemReactions.Retry;
            }
            if ((reaction & BatchProblemReactions.Rename) != 0)
            {
                resReaction |= TransferProblemReaction.Rename;
                reaction &= ~BatchProblemReactions.Rename;
            }
            if ((reaction & BatchProblemReactions.Resume) != 0)
            {
                resReaction |= TransferProblemReaction.Resume;
                reaction &= ~BatchProblemReactions.Resume;
            }
            if ((reaction & BatchProblemReactions.FollowLink) != 0)
            {
                resReaction |= TransferProblemReaction.FollowLink;
                reaction &= ~BatchProblemReactions.FollowLink;
            }
            if ((reaction & BatchProblemReactions.Append) != 0)
            {
                resReaction |= TransferProblemReaction.Append;
                reaction &= ~BatchProblemReactions.Append;
            }
            // A leftover bit means the input held a reaction flag that none of the branches above
            // map.
            if (reaction != 0)
            {
                throw new NotImplementedException("Dear programmer, somewhere among possible problem reactions is something you forgot to put here.");
            }
            return resReaction;
        }

        /// <summary>
        /// Only the two conditional variants give a specific condition. Overwrite and every
        /// non-overwrite reaction, such as Skip, give Always.
        /// </summary>
        private static OverwriteCondition TranslateOverwriteCondition(BatchProblemReactions reaction)
        {
            switch (reaction)
            {
                case BatchProblemReactions.OverwriteIfOlder:
                    return OverwriteCondition.Older;
                case BatchProblemReactions.OverwriteIfDifferentSize:
                    return OverwriteCondition.DifferentSize;
                default:
                    return OverwriteCondition.Always;
            }
        }

        /// <summary>
        /// Sets up whole dictionary for given BatchProblemEventArgs
        /// </summary>
        /// <param name="eventArgsInternal"></param>
        public static Dictionary<int, object> SetupBatchProblemProgressState(BatchProblemEventArgsInternal eventArgsInternal)
        {
            // The dictionary is new on each call, so each Add below sees a distinct key and cannot
            // throw for a duplicate.
            Dictionary<int, object> progressDic = new Dictionary<int, object>();

            progressDic.Add((int)BatchProgressState.Action, eventArgsInternal.Action);
            progressDic.Add((int)BatchProgressState.Exception, eventArgsInternal.Exception);

            progressDic.Add((int)BatchProgressState.ProblemType, eventArgsInternal.ProblemType);
            progressDic.Add((int)BatchProgressState.LocalPath, eventArgsInternal.LocalPath);
            progressDic.Add((int)BatchProgressState.LocalItem, eventArgsInternal.LocalItem);
            progressDic.Add((int)BatchProgressState.RemotePath, eventArgsInternal.RemotePath);
            progressDic.Add((int)BatchProgressState.RemoteItem, eventArgsInternal.RemoteItem);

            // The current reaction must be a single mapped value, or this translation throws and
            // no dictionary is returned.
            progressDic.Add((int)BatchProgressState.Reaction, TranslateReaction(eventArgsInternal.Reaction));
            // The possible reactions are a flag set, so they go through the bitwise translation
            // rather than the single-value one.
            progressDic.Add((int)BatchProgressState.PossibleReactions, TranslateMultipleReactions(eventArgsInternal.PossibleReactions));

            // The condition is derived from the same Reaction, so a consumer can rebuild
            // OverwriteIfOlder or OverwriteIfDifferentSize from Overwrite plus this entry.
            progressDic.Add((int)BatchProgressState.OverwriteCondition, TranslateOverwriteCondition(eventArgsInternal.Reaction));
            progressDic.Add((int)BatchProgressState.NewName, eventArgsInternal.NewName);
            progressDic.Add((int)BatchProgressState.InvalidCharacters, eventArgsInternal.InvalidFileNameChars);

            progressDic.Add((int)BatchProgressState.UserState, eventArgsInternal.UserState);

            return progressDic;
        }

        /// <summary>
        /// Sets up whole dictionary for given TraversingState and TransferringState
        /// </summary>
        /// <param name="traversingState"></param>
        /// <param name="transferState"></param>
        public static Dictionary<int, object> SetupTransferStateDirectValue(TraversingState traversingState, TransferringState transferState)
        {
            // This variant carries only the traversal state, action, item, totals and user state;
            // there are no per-file byte counts or percentages.
            Dictionary<int, object> progressDic = new Dictionary<int, object>();

            progressDic.Add((int)BatchProgressState.ProgressState, traversingState);

            progressDic.Add((int)BatchProgressState.Action, transferState.Action);
            progressDic.Add((int)BatchProgressState.Item, transferState.Item);

            progressDic.Add((int)BatchProgressState.FilesTotal, transferState.FilesTotal);
            progressDic.Add((int)BatchProgressState.BytesTotal, transferState.BytesTotal);

            progressDic.Add((int)BatchProgressState.UserState, transferState.UserState);

            return progressDic;
        }

        /// <summary>
        /// Sets up whole dictionary for given TransferProgressState and TransferringState
        /// </summary>
        /// <param name="progressState"></param>
        /// <param name="transferState"></param>
        /// <param name="currentFileBytesProcessed"></param>
        /// <param name="percent"></param>
        public static Dictionary<int, object> SetupTransferState(
            TransferProgressState progressState,
            TransferringState transferState,
            long currentFileBytesProcessed,
            int percent)
        {
            // This is the fullest progress dictionary. The caller computes percent, for example
            // through CalculatePercent, while the total percentage is derived here.
            Dictionary<int, object> progressDic = new Dictionary<int, object>();

            progressDic.Add((int)BatchProgressState.ProgressState, progressState);
            progressDic.Add((int)BatchProgressState.Action, transferState.Action);
            progressDic.Add((int)BatchProgressState.Item, transferState.Item);

            // whenever download/upload...
            progressDic.Add((int)BatchProgressState.GetCurrentPath, transferState.GetCurrentPath);

            progressDic.Add((int)BatchProgressState.CurrentFileBytesTotal, transferState.CurrentFileBytesTotal);
            progressDic.Add((int)BatchProgressState.CurrentFileBytesTransferred, transferState.CurrentFileBytesTransferred);
            progressDic.Add((int)BatchProgressState.FilesTotal, transferState.FilesTotal);
            progressDic.Add((int)BatchProgressState.FilesProcessed, transferState.FilesProcessed);
            progressDic.Add((int)BatchProgressState.FilesTransferred, transferState.FilesTransferred);
            progressDic.Add((int)BatchProgressState.BytesTotal, transferState.BytesTotal);
            progressDic.Add((int)BatchProgressState.BytesTransferred, transferState.BytesTransferred);
            progressDic.Add((int)BatchProgressState.Percent, percent);
            progressDic.Add((int)BatchProgressState.BytesPerSecond, transferState.BytesPerSecond);
            // The bytes finished in earlier files and the bytes done in the current file are added
            // and measured against the batch total. For example, 600 + 150 of 1000 gives 75.0.
            progressDic.Add((int)BatchProgressState.TotalPercentage, CalculatePercentage(transferState.BytesProcessed + currentFileBytesProcessed, transferState.BytesTotal));

            progressDic.Add((int)BatchProgressState.UserState, transferState.UserState);

            return progressDic;
        }

        /// <summary>
        /// Sets up whole dictionary for given DeleteProgressState and TransferringState
        /// </summary>
        /// <param name="progressState"></param>
        /// <param name="transferState"></param>
        public static Dictionary<int, object> SetupTransferStateRemote(
            DeleteProgressState progressState,
            TransferringState transferState)
        {
            // Delete progress has no Action or byte keys, only the item, file counts and user
            // state.
            Dictionary<int, object> progressDic = new Dictionary<int, object>();

            progressDic.Add((int)BatchProgressState.ProgressState, progressState);
            progressDic.Add((int)BatchProgressState.Item, transferState.Item);

            progressDic.Add((int)BatchProgressState.FilesTotal, transferState.FilesTotal);
            progressDic.Add((int)BatchProgressState.FilesProcessed, transferState.FilesProcessed);
            progressDic.Add((int)BatchProgressState.FilesTransferred, transferState.FilesTransferred);

            progressDic.Add((int)BatchProgressState.UserState, transferState.UserState);

            return progressDic;
        }
    }
}
