/*
 * Settings for option-name matching and warnings; the shared Default instance is locked, so every
 * setter on it throws, while new instances can be changed.
 */
using System;

namespace Rebex.CmdParse
{
    public class ParserOptions
    {
        private bool _locked;
        /// <summary>
        /// The object initializer may set the private _locked field because it runs inside the
        /// class.
        /// </summary>
        public static ParserOptions Default { get; } = new ParserOptions { _locked = true };

        public bool AllowDashStrippingOptionLongNames
        {
            get => _allowDashStrippingOptionLongNames;
            set => _allowDashStrippingOptionLongNames = AssertWriteableProperty(value);
        }

        public bool CaseSensitiveOptionLongNames
        {
            get => _caseSensitiveOptionLongNames;
            set => _caseSensitiveOptionLongNames = AssertWriteableProperty(value);
        }

        public bool ShowWarningWhenNotInCanonicalForm
        {
            get => _showWarningWhenNotInCanonicalForm;
            set => _showWarningWhenNotInCanonicalForm = AssertWriteableProperty(value);
        }

        private T AssertWriteableProperty<T>(T value)
        {
            if (_locked)
                throw new InvalidOperationException("Property is read-only.");
            return value;
        }

        /// <summary>
        /// Defaults: long names case-sensitive, canonical-form warnings on, dash stripping off.
        /// </summary>
        private bool _caseSensitiveOptionLongNames = true;
        private bool _showWarningWhenNotInCanonicalForm = true;
        private bool _allowDashStrippingOptionLongNames;
    }
}
