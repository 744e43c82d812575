/*
 * Attribute holding a settable Exclude flag, false by default, and a settable Feature string, null
 * by default.
 */
using System;

namespace idwzl
{
    internal class nycnh : Attribute
    {
        private bool exclude = false;
        private string feature = null;

        public nycnh()
        {
        }

        public bool Exclude
        {
            get { return exclude; }
            set { exclude = value; }
        }

        public string Feature
        {
            get { return feature; }
            set { feature = value; }
        }
    }
}
