/*
 * Describes one employee time slot as a data contract: ids, a From/To time range, thumbnail and
 * full image bytes, project and employee names and a work level, all stored as given with no
 * checks between them. Two properties, IsAccepted and IsSelected, raise PropertyChanged only when
 * their value actually changes, so a bound view can update; the other setters raise nothing.
 * IsSelected is kept out of serialization, so a freshly deserialized slot always has it as false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class EmpSlot : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Lets callers pass a prebuilt args object; both overloads do nothing when no handler is
        /// attached.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, args);
        }

        /// <summary>
        /// The name passed must match the property name exactly for bindings to pick up the change.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 empIdField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 slotIdField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime fromField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime toField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Byte[] thumbnailDataField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Byte[] imageDataField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String projectNameField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String employeeNameField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Double workLevelField;

        /// <summary>
        /// Unlike the fields above, these two are written through change-notifying setters.
        /// </summary>
        private bool? isAccepted;
        private bool isSelected;

        public EmpSlot()
        {
        }

        [DataMember]
        public Int32 EmpId
        {
            get
            {
                return this.empIdField;
            }
            set
            {
                this.empIdField = value;
            }
        }

        [DataMember]
        public Int32 SlotId
        {
            get
            {
                return this.slotIdField;
            }
            set
            {
                this.slotIdField = value;
            }
        }

        [DataMember]
        public DateTime From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        /// <summary>
        /// No check keeps To after From, so a slot whose To is earlier than its From is stored as
        /// given.
        /// </summary>
        [DataMember]
        public DateTime To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }

        /// <summary>
        /// The thumbnail and full image arrays are independent; setting one does not derive or
        /// clear the other.
        /// </summary>
        [DataMember]
        public Byte[] ThumbnailData
        {
            get
            {
                return this.thumbnailDataField;
            }
            set
            {
                this.thumbnailDataField = value;
            }
        }

        [DataMember]
        public Byte[] ImageData
        {
            get
            {
                return this.imageDataField;
            }
            set
            {
                this.imageDataField = value;
            }
        }

        [DataMember]
        public String ProjectName
        {
            get
            {
                return this.projectNameField;
            }
            set
            {
                this.projectNameField = value;
            }
        }

        [DataMember]
        public String EmployeeName
        {
            get
            {
                return this.employeeNameField;
            }
            set
            {
                this.employeeNameField = value;
            }
        }

        /// <summary>
        /// A plain Double with no range enforced.
        /// </summary>
        [DataMember]
        public Double WorkLevel
        {
            get
            {
                return this.workLevelField;
            }
            set
            {
                this.workLevelField = value;
            }
        }

        /// <summary>
        /// Has three states: null, true and false. The comparison is lifted, so going from null to
        /// false counts as a change and raises the event. Setting the same value twice raises it
        /// only once.
        /// </summary>
        [DataMember]
        public bool? IsAccepted
        {
            get { return isAccepted; }
            set
            {
                if (isAccepted != value)
                {
                    isAccepted = value;
                    NotifyPropertyChanged("IsAccepted");
                }
            }
        }

        /// <summary>
        /// Excluded from the contract, so a serialize and deserialize round trip drops the
        /// selection.
        /// </summary>
        [IgnoreDataMember]
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }
    }
}
