/*
 * Evaluates one script event tree against a console, rejecting bad trees up front and tracking the
 * timing thresholds the tree contains. The constructor validates the tree, then hands it to an
 * adnhr evaluator and gathers the distinct delay and duration values in ascending order. xczpc and
 * tsdkf turn an elapsed time into the wait until the next threshold, while mexxm and mjron run the
 * evaluator and record the outcome in the ScriptMatch that bacsz reads. Validate needs omtbg and
 * lpqle, so the constructor assigns them before calling it.
 */
namespace mwksu {
    using Rebex.TerminalEmulation; 
    using System.Text.RegularExpressions; 
    using System.Collections.Generic; 
    using System; 

    internal class pcipo {

        /// <summary>
        /// Reflects jccve.Success, which mexxm sets after each evaluation.
        /// </summary>
        public bool bacsz { get { return jccve.Success; } }
        public ScriptMatch jccve { get; private set; }
        public adnhr vchpd { get; private set; }  
        public Regex omtbg { get; private set; }  
        public ubvoq lpqle { get; private set; }
        public int mouvq { get; set; } 
        public int uygip { get; set; }
        /// <summary>
        /// Distinct delay and duration values in milliseconds, kept in ascending order so xczpc and
        /// tsdkf can scan them front to back.
        /// </summary>
        private List<int> delays;
        private List<int> durations;



        public pcipo(Rebex.TerminalEmulation.ScriptEvent events, Regex prompt, ubvoq console) {
            this.omtbg = prompt;
            this.lpqle = console;
            // Validation runs before the evaluator is created, so a tree with a bad event throws
            // before any further state is built.
            this.Validate(events);

            this.vchpd = new adnhr(events, this);
            this.jccve = new ScriptMatch();

            this.delays = new List<int>();
            this.durations = new List<int>(); 
            this.CollectTimes(events);
            this.delays.Sort();
            this.durations.Sort();
        }



        /// <summary>
        /// Recurses only through the composite kinds nkbyu, yucrw and gtpcy; every other kind
        /// except qtouo and nmkjg adds nothing. Duplicates are skipped, so two equal delays give
        /// one threshold.
        /// </summary>
        private void CollectTimes(ScriptEvent scriptEvent) {
            switch (scriptEvent.ztrdn) {
                
                case bhvsy.nkbyu:
                case bhvsy.yucrw:
                    this.CollectTimes(scriptEvent.wkhrn);    
                    this.CollectTimes(scriptEvent.dbxue);
                    break; 

                case bhvsy.gtpcy:
                    this.CollectTimes(scriptEvent.wkhrn); 
                    break;
                
                
                case bhvsy.qtouo:
                    if (!this.durations.Contains(scriptEvent.bxotn)) {
                        this.durations.Add(scriptEvent.bxotn);
                    }
                    break;

                case bhvsy.nmkjg:
                    if (!this.delays.Contains(scriptEvent.bxotn)) {
                        this.delays.Add(scriptEvent.bxotn);
                    }

                    break;
            }
        }



        /// <summary>
        /// Returns the milliseconds until the next duration threshold: with durations 100 and 500
        /// and elapsed 120 it gives 380. Past the last one it returns the smaller of 50 and the
        /// first duration (50 here); with none it returns Int32.MaxValue.
        /// </summary>
        public int xczpc(int elapsed) {
            if (this.durations.Count == 0) {
                return Int32.MaxValue;
            }

            for(int i = 0; i < this.durations.Count; i++) {
                if (elapsed < this.durations[i]) {
                    return this.durations[i] - elapsed;
                }
            }

            return Math.Min(50, this.durations[0]);
        }



        /// <summary>
        /// Same scan over delays, but once every delay has passed, or when there are none, it
        /// returns Int32.MaxValue; with delays 200 and 700 and elapsed 300 it gives 400.
        /// </summary>
        public int tsdkf(int elapsed) {
            if (this.delays.Count == 0) {
                return Int32.MaxValue;
            }

            for(int i = 0; i < this.delays.Count; i++) {
                if (elapsed < this.delays[i]) {
                    return this.delays[i] - elapsed;
                }
            }

            return Int32.MaxValue;
        }



        /// <summary>
        /// Stores the evaluator's verdict in jccve; on failure it also clears IsPrompt and IsLine
        /// before calling fyfnd.
        /// </summary>
        public bool mexxm() {
            bool success = this.vchpd.mqbzk();
            this.jccve.Success = success;

            if (!success) {
                this.jccve.IsPrompt = false;
                this.jccve.IsLine = false;
                this.jccve.fyfnd(); 
            }
            
            return success;
        }



        /// <summary>
        /// The tree is re-evaluated only when the evaluator accepts the event kind; that result
        /// then sets IsTimeout for wybva or IsClosed for gwbbl, and other kinds leave both flags
        /// unchanged.
        /// </summary>
        public bool mjron(bhvsy eventType) {
            bool success = this.vchpd.psglp(eventType);

            if (success) {
                success = this.mexxm();

                switch (eventType) {
                    case bhvsy.wybva:
                        this.jccve.IsTimeout = success;
                        break;

                    case bhvsy.gwbbl:
                        this.jccve.IsClosed = success;
                        break;  
                }
            }

            return success; 
        }



        /// <summary>
        /// Re-runs the same checks on the evaluator's tvwkx tree, using the current omtbg and
        /// lpqle.
        /// </summary>
        internal void vihek() {
            this.Validate(this.vchpd.tvwkx); 
        }



        /// <summary>
        /// Throws a TerminalException for the first rule an event breaks, recursing into the
        /// children of composite kinds; every kind must be listed, because an unlisted kind reaches
        /// the default and throws NotImplementedException.
        /// </summary>
        private void Validate(ScriptEvent scriptEvent) {
            switch (scriptEvent.ztrdn) {
                
                case bhvsy.nkbyu:
                case bhvsy.yucrw:
                    this.Validate(scriptEvent.wkhrn); 
                    this.Validate(scriptEvent.dbxue);
                    break;

                case bhvsy.gtpcy:
                    this.Validate(scriptEvent.wkhrn); 
                    break;

                case bhvsy.pchao:
                    // Prompt-based events can't be checked without a prompt regex.
                    if (this.omtbg == null) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Cannot perform operation, please specify the Prompt property first.");
                    } 
                    break;

                case bhvsy.fehzc:
                    // Y is bounded by evjbp and X by agkxh, both exclusive, and neither may be
                    // negative.
                    if (scriptEvent.oggnc.Y >= this.lpqle.evjbp || scriptEvent.oggnc.X >= this.lpqle.agkxh || scriptEvent.oggnc.Y < 0 || scriptEvent.oggnc.X < 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen.");
                    }
                    if (scriptEvent.retru == null || scriptEvent.retru.Length == 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
                    }
                    break;

                case bhvsy.ldbjs:
                    if (scriptEvent.oggnc.Y >= this.lpqle.evjbp || scriptEvent.oggnc.X >= this.lpqle.agkxh || scriptEvent.oggnc.Y < 0 || scriptEvent.oggnc.X < 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen.");
                    }
                    // The region must also fit: with agkxh 80 and X 79, width 2 fails because 79 +
                    // 2 > 80, while width 1 ends on the edge and passes.
                    if (scriptEvent.oggnc.X + scriptEvent.msusz.Width > this.lpqle.agkxh) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width.");
                    }
                    if (scriptEvent.oggnc.Y + scriptEvent.msusz.Height > this.lpqle.evjbp) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height.");
                    }

                    if (scriptEvent.retru == null || scriptEvent.retru.Length == 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
                    }
                    break;

                case bhvsy.pxihy:
                    if (scriptEvent.oggnc.Y >= this.lpqle.evjbp || scriptEvent.oggnc.X >= this.lpqle.agkxh || scriptEvent.oggnc.Y < 0 || scriptEvent.oggnc.X < 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen.");
                    }

                    break;

                case bhvsy.vorhj:
                    if (scriptEvent.oggnc.Y >= this.lpqle.evjbp || scriptEvent.oggnc.X >= this.lpqle.agkxh || scriptEvent.oggnc.Y < 0 || scriptEvent.oggnc.X < 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen.");
                    }
                    if (scriptEvent.oggnc.X + scriptEvent.msusz.Width > this.lpqle.agkxh) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width.");
                    }
                    if (scriptEvent.oggnc.Y + scriptEvent.msusz.Height > this.lpqle.evjbp) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height.");
                    }
                    break;

                case bhvsy.nmkjg:
                    // Zero and negative times are rejected here, so CollectTimes, which runs after
                    // validation, stores only positive thresholds.
                    if (scriptEvent.bxotn <= 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Delay must be greater than 0 miliseconds.");
                    }
                    break;

                case bhvsy.qtouo:
                    if (scriptEvent.bxotn <= 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Duration time must be greater than 0 miliseconds.");
                    }
                    break;


                case bhvsy.pbqxq:
                    // The check is on the pattern text returned by Regex.ToString, so an empty
                    // pattern is rejected.
                    if (scriptEvent.txpvi == null || scriptEvent.txpvi.ToString().Length == 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Regex must not be null or match empty string.");
                    } 
                    break;

                case bhvsy.ypbat:
                case bhvsy.iwaht:
                case bhvsy.jyibc:
                    if (scriptEvent.retru == null || scriptEvent.retru.Length == 0) {
                        throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
                    } 
                    break;

                // These kinds pass without checks.
                case bhvsy.wybva:
                case bhvsy.tfikj:
                case bhvsy.bkftz:
                case bhvsy.gwbbl:
                case bhvsy.fnnak:
                    break;

                default:
                    throw new NotImplementedException(String.Format("Forgotten implementation of validate for '{0}' ScriptEvent.", scriptEvent.ztrdn));
            }
        }
    }
}
