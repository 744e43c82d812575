using BodyEncoding = Rebex.TextEncodingKind;
using System;

namespace Rebex.Mail.Common {
    /// <summary>
    /// Specifies settings for rendering mail bodies.
    /// </summary>
    internal class BodyPreferences {

        private bool convertPlainTextToHtml;
        private bool convertHtmlToText;
        private bool convertUrlsToLinks;
        private bool replaceEmbeddedImages;
        /// <summary>
        /// Both encodings are always set by the constructor, so they never start as the enum's zero
        /// value.
        /// </summary>
        private BodyEncoding textEncoding;
        private BodyEncoding htmlEscapeEncoding;
        private bool internalMode;

        /// <summary>
        /// Convert plain text bodies to HTML.
        /// </summary>
        public bool ConvertPlainTextToHtml {
            get {
                return convertPlainTextToHtml;
            }
            set {
                convertPlainTextToHtml = value;
            }
        }

        /// <summary>
        /// Convert HTML contents to text.
        /// </summary>
        public bool ConvertHtmlToText {
            get {
                return convertHtmlToText;
            }
            set {
                convertHtmlToText = value;
            }
        }

        /// <summary>
        /// Replaces URL with HTML markup: <a href='url'>url</a>.
        /// </summary>
        public bool ConvertUrlsToLinks {
            get {
                return convertUrlsToLinks;
            }
            set {
                convertUrlsToLinks = value;
            }
        }

        /// <summary>
        /// Replaces embedded images (src='cid...') with HTTP URLs.
        /// </summary>
        public bool ReplaceEmbeddedImages {
            get {
                return replaceEmbeddedImages;
            }
            set {
                replaceEmbeddedImages = value;
            }
        }

        /// <summary>
        /// Specifies the charset the text should be encoded in. Relevant only if the ConvertPlainTextToHtml option is set.
        /// </summary>
        public BodyEncoding TextEncoding {
            get {
                return textEncoding;
            }
            set {
                textEncoding = value;
            }
        }

        /// <summary>
        /// Specifies the encoding used to escape HTML in the original content.
        /// </summary>
        public BodyEncoding HtmlEscapeEncoding {
            get {
                return htmlEscapeEncoding;
            }
            set {
                htmlEscapeEncoding = value;
            }
        }

        /// <summary>
        /// Not part of the public option set; internal so only code in this assembly can change it,
        /// and it defaults to false.
        /// </summary>
        internal bool InternalMode {
            get {
                return internalMode;
            }
            set {
                internalMode = value;
            }
        }

        /// <summary>
        /// Defaults: HTML is converted to text and URLs become links, while plain text stays plain
        /// and embedded images are kept; ConvertPlainTextToHtml, ReplaceEmbeddedImages and
        /// InternalMode start false as bool fields.
        /// </summary>
        internal BodyPreferences() {
            ConvertHtmlToText = true;
            ConvertUrlsToLinks = true;
            // UTF-8 for text, so any character can be written without escaping; only read when
            // ConvertPlainTextToHtml is set.
            TextEncoding = BodyEncoding.Utf8;
            // ASCII here means non-ASCII characters in the original content have to be escaped
            // when HTML is produced.
            HtmlEscapeEncoding = BodyEncoding.Ascii;
        }

    }
}
