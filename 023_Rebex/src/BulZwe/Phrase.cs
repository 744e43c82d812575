/*
 * Holds a display phrase as a list of Words. Parse fills the list from a HeaderReader, and Add
 * turns atoms that BrIywR changes into EncodedWords. ToString joins the words with single spaces,
 * except between two adjacent EncodedWords, which are joined directly. Length uses the same rule.
 * Encode writes the joined text through HeaderValueEncoder.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Rebex.Mime.Headers;

namespace BulZwe
{
    [Serializable()]
    internal class Phrase : IHeader
    {
        readonly ArrayList _words;

        public Phrase(string phrase)
        {
            _words = new ArrayList();
            _words.Add(new Atom(phrase));
        }

        /// <summary>
        /// Copies the list itself. The Word objects in it are shared.
        /// </summary>
        private Phrase(ArrayList words)
        {
            _words = (ArrayList)words.Clone();
        }

        #region IHeader Members

        public IHeader Clone()
        {
            return new Phrase(_words);
        }

        #endregion IHeader Members

        public Phrase()
        {
            _words = new ArrayList();
        }

        /// <summary>
        /// With separate set to false, the whole phrase plus the new word collapses into one Atom
        /// with no space between them. That atom is not typed as EncodedWord.
        /// </summary>
        public void Add(Word word, bool separate)
        {
            if (word is Atom)
                word = EncodedWord.FromAtom(word);
            if (separate)
            {
                _words.Add(word);
                return;
            }

            string s = ToString() + word.ToString();
            _words.Clear();
            _words.Add(new Atom(s));
        }

        /// <summary>
        /// Counts what ToString would produce, without building the string. For example, the two
        /// words "a" and "bc" give 1 + 1 + 2 = 4.
        /// </summary>
        public int Length
        {
            get
            {
                if (_words.Count == 0)
                    return 0;

                int len = 0;
                bool bLastQuoted = false;
                for (int i = 0; i < _words.Count; i++)
                {
                    Word word = (Word)_words[i];
                    bool bWordQuoted = word is EncodedWord;

                    if (i > 0)
                    {
                        if (!bWordQuoted || !bLastQuoted)
                            len++;
                    }

                    len += word.Length;
                    bLastQuoted = bWordQuoted;
                }

                return len;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new System.Text.StringBuilder();

            bool bLastQuoted = false;
            for (int i = 0; i < _words.Count; i++)
            {
                Word word = (Word)_words[i];
                bool bWordQuoted = word is EncodedWord;

                if (i > 0)
                {
                    if (!bWordQuoted || !bLastQuoted)
                        sb.Append(' ');
                }
                sb.Append(word.ToString());
                bLastQuoted = bWordQuoted;
            }

            return sb.ToString();
        }

        public void Encode(TextWriter writer)
        {
            if (_words.Count == 0)
                return;
            string value = ToString();
            HeaderValueEncoder.Encode(writer, value, false, false);
        }

        internal void Encode(TextWriter writer, bool wantQuoted)
        {
            if (_words.Count == 0)
                return;
            string value = ToString();
            HeaderValueEncoder.Encode(writer, value, false, wantQuoted);
        }

        /// <summary>
        /// Reads words and standalone dots until a character that cannot start a word, and then
        /// consumes that character. On "John \"Q.\" Smith &lt;j@x&gt;" it collects John, Q. and
        /// Smith, and it consumes the '&lt;'. If the data runs out first, nothing is consumed.
        /// </summary>
        static internal Phrase Parse(HeaderReader reader)
        {
            Phrase phrase = new Phrase();

            while (true)
            {
                reader.Skip();

                if (reader.IsEnd)
                    return phrase;

                // ReadAtom rejects a leading '.', so a dot at the start of a word is added here as
                // its own word.
                if (reader.Current == '.')
                {
                    phrase.Add(new Atom("."), true);
                    reader.Read();
                    continue;
                }

                if (!HeaderReader.IsWordStart(reader.Current))
                    break;

                Word word = reader.ReadWord();
                phrase.Add(word, true);
            }
            reader.Read();
            return phrase;
        }
    }
}
