using Rebex;
using System;
using System.Runtime;
using System.Runtime.ExceptionServices;

namespace orajx
{
    /// <summary>
    /// Derives from FileSystemException, so handlers catching that type also catch this one.
    /// </summary>
    internal class ajxyk : Rebex.IO.FileSystem.FileSystemException
    {/// Default constructor.
        public ajxyk()
        {
        }/// <summary>
         /// Initializes a new instance of the
         /// <see cref="ajxyk"/> class.
         /// </summary>

        public ajxyk(string message)
            : base(message)
        {
        }/// Initializes a new instance of the
         /// <see cref="ajxyk"/> class with a specified
         /// error message and a reference to the inner exception
         /// that is the cause of this exception.
         /// <param name="message">The message that describes the error.</param>
         /// <param name="innerException">The exception that is the cause of the current exception.</param>

        public ajxyk(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class ooroc : ayjzl
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public ooroc(
            xjzbq left,
            ezypu right
            )
            : base(left, right)
        {
        }

        public override string qyica
        {
            get
            {
                // Runs on every read before the value is fetched, so its effect always comes
                // before the lookup.
                nyxjg();
                return tojkk.whgqy.lasiy;
            }
        }

        /// <summary>
        /// Arguments go to the shared logic unchanged, along with this decorator instance.
        /// </summary>
        protected override xhjzx ubpvg(xhjzx object_handle, edewi file_security_info_sections)
            => ghwni.pcsbv(object_handle, file_security_info_sections, this);

        public override string ToString()
        {
            // The name is fixed and does not depend on the two wrapped providers.
            return DecoratorName;
        }
    }
}
