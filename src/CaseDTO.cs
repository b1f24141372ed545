/*
 * Carries one case record for data contract serialization, storing its state, priority and bug
 * type as plain integers. Properties without DataMember are not serialized. They turn those
 * integers into enum wrappers through EnumHelper, and build display text from the nested employee
 * and the error id list. Their getters need those members filled in first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
	[DataContract]
    public class CaseDTO : DTOBase
    {
		[DataMember]
		public int Id { get; set; }

        [DataMember]
        public int SysCaseState { get; set; }

		[DataMember]
		public int SysCasePriority { get; set; }

		[DataMember]
		public string Title { get; set; }

		[DataMember]
		public int ProjectId { get; set; }

		[DataMember]
		public int SubmittedByEmployeeId { get; set; }

		[DataMember]
		public int? AssignedToEmployeeId { get; set; }

		[DataMember]
		public DateTime SubmittedOn { get; set; }

		[DataMember]
		public int SysBugType { get; set; }

		[DataMember]
		public List<int> ErrorIds { get; set; }

		[DataMember]
		public EmployeeDTO SubmitedByEmployee { get; set; }

		[DataMember]
		public EmployeeDTO AssignedTo { get; set; }

		[DataMember]
		public ProjectDTO Project { get; set; }

		/// <summary>
		/// Needs SubmitedByEmployee to be set, and returns the employee's first and last name from
		/// EmployeeDTO.ToString.
		/// </summary>
		public string SubmittedByEmployeeName
		{
			get { return SubmitedByEmployee.ToString(); }
		}

		public string SubmittedByEmployeeLastName
		{
			get { return SubmitedByEmployee.LastName; }
		}

		public SysBugType BugTypeEnum
		{
			get
			{
				return (SysBugType)this.SysBugType;
			}

			set
			{
                if ((int)value != this.SysBugType)
                {
                    this.SysBugType = (int)value;
                }
			}
		}

        public EnumWithString<SysCaseState> CaseStateEnum
        {

            get
            {
                // First throws if no listed value matches SysCaseState, so the stored integer must
                // be a defined state.
                return EnumHelper.GetEnumsWithStrings<SysCaseState>().First(p=>(int)p.Value== this.SysCaseState);
            }
            set
            {
                // This compares against the current getter, so an undefined stored state throws
                // here too, even before the new value is written.
                if (CaseStateEnum.Value != value.Value)
                {
                    this.SysCaseState = (int)value.Value;
                }
            }
        }

        public EnumWithString<SysCasePriority> PriorityColorEnum
        {
            get
            {
                // This is the same lookup as CaseStateEnum, so an unmatched SysCasePriority
                // throws.
                return EnumHelper.GetEnumsWithStrings<SysCasePriority>().First(p => (int)p.Value == this.SysCasePriority);
            }
            set
            {
                if (PriorityColorEnum.Value != value.Value)
                {
                    this.SysCasePriority = (int)value.Value;
                }
            }
        }

        public string ErrorReportIDs
        {
			get
			{
				// Joins the ids with ", ": the list [3, 7, 9] gives "3, 7, 9", an empty list gives
				// "" and a null list throws.
				string text = "";
				text += ErrorIds.Count > 0 ? ErrorIds.First().ToString() : "";
				for (int i = 1; i < ErrorIds.Count; i++)
				{
					text += ", " + ErrorIds[i];
				}
				return text;
			}
        }

        public string GetSubmitDate
        {
            get
            {
                // ToLocalTime treats an Unspecified Kind as UTC, and the date is formatted in the
                // current culture.
                return this.SubmittedOn.ToLocalTime().ToShortDateString();
            }
        }

        public string GetSubmitTime
        {
            get
            {
                return this.SubmittedOn.ToLocalTime().ToLongTimeString();
            }
        }
	}
}
