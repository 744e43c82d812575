/*
 * Word holds the text of a parsed header token and has three subtypes. Atom is plain text.
 * EncodedWord is an atom whose text BrIywR changed, and it stores the changed text. QuotedString
 * always stores the unquoted text after it has been passed through BrIywR.
 */
using System;
using Rebex.Mime.Headers;
using cSVAqj;

namespace BulZwe
{
    [Serializable]
    internal abstract class Word
    {
        private readonly string _contents;

        protected Word(string contents)
        {
            _contents = contents;
        }

        public override string ToString()
        {
            return _contents;
        }

        public virtual int Length
        {
            get { return _contents.Length; }
        }
    }

    [Serializable()]
    internal class Atom : Word
    {
        public Atom(string contents)
            : base(contents) { }
    }

    [Serializable()]
    internal class EncodedWord : Atom
    {
        private EncodedWord(string contents)
            : base(contents)
        {
        }

        /// <summary>
        /// Returns the same word when BrIywR leaves its text unchanged. Otherwise it wraps the
        /// result, so only words that actually changed are typed as EncodedWord.
        /// </summary>
        static public Word FromAtom(Word word)
        {
            string s = word.ToString();
            string decoded = CkMqVUZ.BrIywR(s);
            if (s == decoded)
                return word;
            return new EncodedWord(decoded);
        }
    }

    [Serializable()]
    internal class QuotedString : Word
    {
        public QuotedString(string unquoted)
            : base(CkMqVUZ.BrIywR(unquoted))
        { }
    }
}
