/*
 * Holds a message's follow-up flag as a status string plus three optional timestamps, each read
 * and written through an unchecked property.
 */
namespace GraphInternal
{
    using System;

    internal class GraphFollowUpFlag
    {
        private string flagStatus;
        /// <summary>
        /// Nullable timestamps keep "not set" (null) apart from any real date; no ordering between
        /// start, due and completed dates is enforced, and each DateTime is stored with whatever
        /// Kind it was given.
        /// </summary>
        private System.Nullable<System.DateTime> startDateTime;
        private System.Nullable<System.DateTime> dueDateTime;
        private System.Nullable<System.DateTime> completedDateTime;
        public string FlagStatus {
            get {
                return this.flagStatus;
            }
            set {
                this.flagStatus = value;
            }
        }
        public System.Nullable<System.DateTime> StartDateTime {
            get {
                return this.startDateTime;
            }
            set {
                this.startDateTime = value;
            }
        }
        public System.Nullable<System.DateTime> DueDateTime {
            get {
                return this.dueDateTime;
            }
            set {
                this.dueDateTime = value;
            }
        }
        public System.Nullable<System.DateTime> CompletedDateTime {
            get {
                return this.completedDateTime;
            }
            set {
                this.completedDateTime = value;
            }
        }
    }
}
