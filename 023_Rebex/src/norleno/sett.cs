/*
 * Holds settings as plain get/set properties over private fields, with defaults set in the
 * constructor; nothing checks values or reacts to changes, so callers read back whatever was last
 * assigned.
 */
namespace norleno
{
    internal class sett
    {
        private bool allow_html;
        private bool auto_header;
        private bool generate_header_id;
        private bool relative_url_resolution;
        private gkhws st_format;
        private gkhws tab_behav;
        private bool https;

        public bool allow_html_ { get { return allow_html; } set { allow_html = value; } }
        public bool auto_header_ { get { return auto_header; } set { auto_header = value; } }
        public bool generate_header_id_ { get { return generate_header_id; } set { generate_header_id = value; } }
        public bool relative_url_resolution_ { get { return relative_url_resolution; } set { relative_url_resolution = value; } }
        public gkhws sh_format { get { return st_format; } set { st_format = value; } }
        public gkhws tab_behav_ { get { return tab_behav; } set { tab_behav = value; } }
        /// <summary>
        /// Internal rather than public, so only code in this assembly can read or change it.
        /// </summary>
        internal bool https_
        {
            get { return https; }
            set { https = value; }
        }
        /// <summary>
        /// Only auto_header and generate_header_id start true; allow_html, relative_url_resolution
        /// and https keep the C# default of false.
        /// </summary>
        internal sett()
        {
            auto_header = true;
            generate_header_id = true;
            this.sh_format = gkhws.ymqet;
            this.tab_behav = gkhws.bnngv;
        }
    }
}
