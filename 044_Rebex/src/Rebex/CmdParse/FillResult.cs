using Rebex.CmdParse.Errors;
using System;
using System.Collections.Generic;

namespace Rebex.CmdParse
{
    /// <summary>
    /// This class wraps an class instance
    /// created bysuccessful parsing of an command line input.
    /// </summary>
    public class FillResult
    {
        /// <summary>
        /// A plain list. Nothing in this class adds to it.
        /// </summary>
        public IList<IError> Errors { get; } = new List<IError>();

        public FillResult(object instance)
        {
            Instance = instance ?? throw new ArgumentNullException(nameof(instance));
        }

        /// <summary>
        /// Settable by callers. It is not calculated here.
        /// </summary>
        public int Score { get; set; }

        public object Instance { get; }
        /// <summary>
        /// Has no setter, so it always stays false.
        /// </summary>
        public bool FullyMatched { get; }
    }
}
