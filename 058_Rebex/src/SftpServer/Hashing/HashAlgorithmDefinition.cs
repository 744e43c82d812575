/*
 * Abstract base for hash algorithm descriptions, whose equality depends only on the
 * EqualityContract type and not on CanonicalName or GetNames. Subclasses supply the names and
 * Clone, and ToString renders through PrintMembers.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace SftpServer.Hashing
{
    public abstract class HashAlgorithmDefinition : IEquatable<HashAlgorithmDefinition>
    {
        public abstract string CanonicalName { get; }
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("HashAlgorithmDefinition");
            builder.Append(" { ");
            // The space before the closing brace is added only when PrintMembers reports output,
            // giving "HashAlgorithmDefinition { CanonicalName = X }".
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        protected virtual bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException rather than overflowing the stack if
            // member printing recurses deeply.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("CanonicalName = ");
            builder.Append((object) CanonicalName);
            return true;
        }
        public static bool operator !=(HashAlgorithmDefinition left, HashAlgorithmDefinition right)
        {
            return !(left == right);
        }
        public static bool operator ==(HashAlgorithmDefinition left, HashAlgorithmDefinition right)
        {
            // The reference check comes first, so two nulls are equal, and a null left operand
            // with a non-null right gives false without calling Equals.
            return (object) left == (object) right || (object) left != (object) null && left.Equals(right);
        }
        public override int GetHashCode()
        {
            // Hashes only the contract type, matching Equals, so every instance with the same
            // contract shares one hash code.
            return EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract);
        }
        public override bool Equals(object obj)
        {
            return this.Equals(obj as HashAlgorithmDefinition);
        }
        public virtual bool Equals(HashAlgorithmDefinition other)
        {
            // Two instances with the same contract are equal even when their CanonicalName values
            // differ.
            return (object) this == (object) other || (object) other != (object) null && this.EqualityContract == other.EqualityContract;
        }
        public abstract System.Collections.Generic.IEnumerable<string> GetNames();
        /// <summary>
        /// Subclasses that override this with their own type never compare equal to instances of
        /// other types.
        /// </summary>
        protected virtual Type EqualityContract
        {
            get
            {
                return typeof (HashAlgorithmDefinition);
            }
        }
        public abstract HashAlgorithmDefinition Clone();
        protected HashAlgorithmDefinition(HashAlgorithmDefinition original)
        {
        }
        protected HashAlgorithmDefinition()
        {
        }
    }
}
