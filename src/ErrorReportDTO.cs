/*
 * Carries one error report for data contract serialization, keeping its state as an integer and
 * its appearance dates as DateTime values. Members without DataMember are computed on read. They
 * map State to SysErrorReportState, either by a direct cast or through EnumHelper's list, and they
 * convert the dates to local time for display.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class ErrorReportDTO : DTOBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Application { get; set; }

        [DataMember]
        public string ErrorInfo { get; set; }

        [DataMember]
        public string StackTrace { get; set; }

        [DataMember]
        public int State { get; set; }

        [DataMember]
        public int NumberOfAppearances { get; set; }

        [DataMember]
        public DateTime FirstAppearanceDate { get; set; }

        [DataMember]
        public string LastAffectedVersion { get; set; }

        [DataMember]
        public DateTime LastAppearanceDate { get; set; }

        [DataMember]
        public string ResolvedAtVersion { get; set; }

        [DataMember]
        public int? CaseId { get; set; }

        [DataMember]
        public bool AddedToExternalService { get; set; }

        [DataMember]
        public string FirstAffectedVersion { get; set; }

        public SysErrorReportState ErrorReportState
        {
            get
            {
                // A direct cast accepts any integer, even one that names no defined state.
                return (SysErrorReportState)State;
            }
        }

        public EnumWithString<SysErrorReportState> ErrorState
        {
            get
            {
                // Unlike the cast above, First throws when no listed value matches State.
                return EnumHelper.GetEnumsWithStrings<SysErrorReportState>().First(p => (int)p.Value == this.State);
            }

        }

        public string GetFirstAppearanceTime
        {
            get
            {
                // ToLocalTime treats an Unspecified Kind as UTC and leaves a Local one unchanged,
                // and the time is formatted in the current culture.
                return this.FirstAppearanceDate.ToLocalTime().ToLongTimeString();
            }
        }

        public string GetLastAppearanceTime
        {
            get
            {
                return this.LastAppearanceDate.ToLocalTime().ToLongTimeString();
            }
        }

        public DateTime FirstAppearanceToLocalTime
        {
            get
            {
                return this.FirstAppearanceDate.ToLocalTime();
            }
        }

        public DateTime LastAppearanceToLocalTime
        {
            get { return this.LastAppearanceDate.ToLocalTime(); }
        }
    }
}
