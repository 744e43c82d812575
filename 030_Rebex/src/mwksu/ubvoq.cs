/*
 * Extends untug to keep two text buffers in step with a hwadq console: the characters written
 * through it since the last clear, and a copy of the row at iaxts. Writes and reads lock the
 * console's gxzeg object, and its untug overrides save the cursor, clear the written text, reload
 * the row and patch single cells.
 */
namespace mwksu {
    using System.Text;
    using Rebex.TerminalEmulation;


    internal class ubvoq: untug, iqtxp {
        private bool isWriting;
        private int savedColumn;
        private int savedRow;
        
        private StringBuilder writtenText;
        private StringBuilder currentLine; 
        private readonly hwadq console;
        private readonly object syncRoot;


        public string qupmu { get { return this.currentLine.ToString(); }}
        public string axrnu { get { return this.writtenText.ToString(); } }
        public bool vpnbh { get { return this.isWriting; } }



        public ubvoq(hwadq console): base(console) {
            this.writtenText = new StringBuilder();
            this.currentLine = new StringBuilder();
            this.console = console;
            // Sharing the console's lock object serialises these writes and reads with any code
            // locking the same object.
            this.syncRoot = this.console.gxzeg;

            // Starts with currentLine loaded from the console and writtenText empty.
            this.tgqbt();   
            this.dddnc(); 
        }



        private void SavePosition () {
            this.savedColumn = this.console.zfieh;
            this.savedRow = this.console.iaxts;
        }



        public override void qhbvc(char c) {
            lock (this.syncRoot) {
                // isWriting is true only while base.qhbvc runs, and the char is recorded before
                // the base class handles it.
                this.isWriting = true;
                this.writtenText.Append(c);
                base.qhbvc(c);
                this.isWriting = false;
            }
        }



        public void dddnc() {
            this.kidjv();
        }



        protected override void guafd() {
            SavePosition();
        }



        protected override void kidjv() {
            this.writtenText.Length = 0;
        }



        protected override void tgqbt() {
            this.currentLine.Length = 0;
            this.console.yxokc(this.iaxts, 0, this.agkxh, this.currentLine);
        }



        protected override void taaky(char c) {
            // Overwrites the cell at zxzlj in the copy, which requires tgqbt to have filled the
            // row past that index.
            this.currentLine[zxzlj] = c; 
        }



        public string bbqjl(int row, int column, int length) {
            lock (this.syncRoot) {
                // Reads of the current row come from the local copy; any other row is read from
                // the console.
                if (row == iaxts) {
                    return this.currentLine.ToString(column, length);
                } else {
                    var sb = new StringBuilder();  
                    this.console.yxokc(row, column, length, sb);
                    return sb.ToString();  
                }          
            }   
        }



        public void xlyoh() {
            this.console.fobqo();     
        }



        public void pvmkw() {
            this.console.eapqi();
        }
    }
}
