/*
 * Task item extending ItemType with work amounts, dates, delegation, status and recurrence.
 * Value-typed members pair with Specified flags, because they cannot be null. IsAssignmentEditable
 * is an int, not a bool, and PercentComplete is a double; neither is range-checked here.
 */
using System;

namespace Rebex.Exchange
{
	internal class TaskType:ItemType
	{
		public int ActualWork;

		public bool ActualWorkSpecified;

		public DateTime AssignedTime;

		public bool AssignedTimeSpecified;

		public string BillingInformation;

		public int ChangeCount;

		public bool ChangeCountSpecified;

		public string[] Companies;

		public DateTime CompleteDate;

		public bool CompleteDateSpecified;

		public string[] Contacts;

		public TaskDelegateStateType DelegationState;

		public bool DelegationStateSpecified;

		public string Delegator;

		public DateTime DueDate;

		public bool DueDateSpecified;

		public int IsAssignmentEditable;

		public bool IsAssignmentEditableSpecified;

		public bool IsComplete;

		public bool IsCompleteSpecified;

		public bool IsRecurring;

		public bool IsRecurringSpecified;

		public bool IsTeamTask;

		public bool IsTeamTaskSpecified;

		public string Mileage;

		public string Owner;

		public double PercentComplete;

		public bool PercentCompleteSpecified;

		/// <summary>
		/// Uses TaskRecurrenceType rather than RecurrenceType, though both hold a pattern and a
		/// range.
		/// </summary>
		public TaskRecurrenceType Recurrence;

		public DateTime StartDate;

		public bool StartDateSpecified;

		public TaskStatusType Status;

		public bool StatusSpecified;

		public string StatusDescription;

		public int TotalWork;

		public bool TotalWorkSpecified;
	}
}
