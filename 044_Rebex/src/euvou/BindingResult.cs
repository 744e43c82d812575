/*
 * Collects the outcome of binding tokens to a type as three lists, binders, errors and warnings,
 * where success means the error list is empty. CommandBinder builds one per stage and folds them
 * together with Merge, and Apply later hands a target instance to each collected binder in merge
 * order.
 */
using System.Collections.Generic;
using System.Linq;

namespace euvou
{
    public class BindingResult
    {
        private readonly List<ggzgv> binders;
        private readonly List<qmcys> errors;
        private readonly List<qmcys> warnings;

        public BindingResult(System.Type type, IEnumerable<ggzgv> binders = null, IEnumerable<qmcys> errors = null, IEnumerable<qmcys> warnings = null)
        {
            // Each given sequence is copied into a new list, so later Merge calls never add to the
            // caller's collection; null becomes an empty list.
            this.binders = (binders == null) ? new List<ggzgv>() : new List<ggzgv>(binders);
            this.errors = (errors == null) ? new List<qmcys>() : new List<qmcys>(errors);
            this.warnings = (warnings == null) ? new List<qmcys>() : new List<qmcys>(warnings);

            this.type = type;
        }

        public IList<ggzgv> Binders => this.binders;
        public IList<qmcys> Errors => this.errors;
        public IList<qmcys> Warnings => this.warnings;

        /// <summary>
        /// Sums mqgyt over all binders; with no binders the score is 0.
        /// </summary>
        public int Score => this.binders.Sum(binder => binder.mqgyt);

        public bool IsSuccess => this.Errors.Count == 0;

        private readonly System.Type type;
        public System.Type TargetType => type;

        public static BindingResult Success(System.Type type, params ggzgv[] binders)
        {
            return new BindingResult(type, binders, null, null);
        }

        public static BindingResult SuccessWithWarnings(System.Type type, IEnumerable<qmcys> warnings, params ggzgv[] binders)
        {
            return new BindingResult(type, binders, null, warnings);
        }

        public static BindingResult Failure(System.Type type, params qmcys[] errors)
        {
            return new BindingResult(type, null, errors, null);
        }

        /// <summary>
        /// Returns result when given, otherwise whether this result has no errors after the merge,
        /// which lets callers chain merges with &amp;&amp; and stop at the first failing stage.
        /// </summary>
        public bool Merge(BindingResult other, bool? result = null)
        {
            this.binders.AddRange(other.Binders);
            this.errors.AddRange(other.Errors);
            this.warnings.AddRange(other.Warnings);

            return result ?? this.IsSuccess;
        }

        public void Apply(object instance)
        {
            foreach (var binder in this.Binders)
            {
                binder.cleqe(instance);
            }
        }
    }
}
