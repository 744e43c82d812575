/*
 * Holds per-binding state for one required target instance, a list of qmcys messages and a score
 * callers can read and set; a null instance throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using Rebex.CmdParse;

namespace euvou
{
    public class BindingState
    {
        private readonly List<euvou.qmcys> messages = new List<euvou.qmcys>();
        public IList<euvou.qmcys> Messages => this.messages;

        public BindingState(object instance)
        {
            this.instance = instance ?? throw new ArgumentNullException(nameof(instance));
        }

        private int score;
        public int Score
        {
            get => this.score;
            set => this.score = value;
        }

        private readonly object instance;
        public object Instance => this.instance;

        private readonly bool isHandled;
        public bool IsHandled => this.isHandled;
    }
}
