/*
 * Collects the outcome of matching command-line tokens against one target type: binders that will
 * set values, errors that block a match, and warnings that do not. Each parsing stage is folded in
 * with MergeWith, the summed binder score ranks competing types, and Bind later applies every
 * binder to a created instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.CmdParse.Binders;
using Rebex.CmdParse.Errors;

namespace Rebex.CmdParse
{
    public class BindingResult
    {
        private readonly List<IBinder> _binders;
        private readonly List<IError> _errors;
        private readonly List<IError> _warnings;

        /// <summary>
        /// Null collections start empty; non-null ones are copied into new lists, so later merges
        /// never add to the caller's sequences.
        /// </summary>
        public BindingResult(Type type, IEnumerable<IBinder>? binders = null, IEnumerable<IError>? errors = null, IEnumerable<IError>? warnings = null)
        {
            _binders = binders == null ? new List<IBinder>() : new List<IBinder>(binders);
            _errors = errors == null ? new List<IError>() : new List<IError>(errors);
            _warnings = warnings == null ? new List<IError>() : new List<IError>(warnings);
            Type = type;
        }

        public IList<IBinder> Binders => _binders;
        public IList<IError> Errors => _errors;
        public IList<IError> Warnings => _warnings;

        /// <summary>
        /// With ClassBindingGenerator's weights, two matched verbs and one required option give
        /// 1000 + 1000 + 10 = 2010.
        /// </summary>
        public int Score => _binders.Sum(b => b.Score);
        public bool Success => Errors.Count == 0;
        public Type Type { get; }

        public static BindingResult Ok(Type type, params IBinder[] binders) => new BindingResult(type, binders);
        public static BindingResult OkWithWarnings(Type type, IEnumerable<IError> warnings, params IBinder[] binders) => new BindingResult(type, binders, null, warnings);
        public static BindingResult Error(Type type, params IError[] errors) => new BindingResult(type, null, errors);


        /// <summary>
        /// Returns returnValue when given, otherwise Success of the merged whole, so callers can
        /// chain stages with &amp;&amp; and stop once any error exists.
        /// </summary>
        public bool MergeWith(BindingResult another, bool? returnValue = null)
        {
            _binders.AddRange(another.Binders);
            _errors.AddRange(another.Errors);
            _warnings.AddRange(another.Warnings);
            return returnValue ?? Success;
        }

        public void Bind(object instance)
        {
            foreach (var b in Binders)
            {
                b.Bind(instance);
            }
        }
    }
}
