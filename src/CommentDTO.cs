/*
 * Carries one comment as a DataContractSerializer contract: plain stored fields for id, text,
 * editability, submitter, creation time and an integer comment type, plus two generic lists whose
 * element types T and S are chosen by the user of the class. Only the members marked DataMember
 * are serialized. The three computed properties at the end read the stored values and convert
 * them: the integer type becomes an enum view, and the creation time becomes local time. They
 * store nothing of their own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class CommentDTO<T,S> where T: class where S: class
    {
        /// <summary>
        /// Backing fields are hidden from the debugger display, so the variables window shows only
        /// the public properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 idField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String descriptionField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isEditableField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> submittedByEmployeeIdField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String submittedByEmployeeFullNameField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime createdOnField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 commentTypeField;

        /// <summary>
        /// Both lists stay null until they are assigned, because the constructor sets nothing, so
        /// callers must check before enumerating.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<T> picturesField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<S> savedFilesField;

        public CommentDTO()
        {
            
        }

        [DataMember]
        public Int32 Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [DataMember]
        public String Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [DataMember]
        public Boolean IsEditable
        {
            get
            {
                return this.isEditableField;
            }
            set
            {
                this.isEditableField = value;
            }
        }

        [DataMember]
        public Nullable<Int32> SubmittedByEmployeeID
        {
            get
            {
                return this.submittedByEmployeeIdField;
            }
            set
            {
                this.submittedByEmployeeIdField = value;
            }
        }

        [DataMember]
        public String SubmittedByEmployee
        {
            get
            {
                return this.submittedByEmployeeFullNameField;
            }
            set
            {
                this.submittedByEmployeeFullNameField = value;
            }
        }

        [DataMember]
        public DateTime CreatedOn
        {
            get
            {
                return this.createdOnField;
            }
            set
            {
                this.createdOnField = value;
            }
        }

        /// <summary>
        /// Stored as a raw Int32 so it serializes as a number; CommentType and CommentTypeColorEnum
        /// both reinterpret this one value.
        /// </summary>
        [DataMember]
        public Int32 SysCommentType
        {
            get
            {
                return this.commentTypeField;
            }
            set
            {
                this.commentTypeField = value;
            }
        }

        [DataMember]
        public List<T> Pictures
        {
            get
            {
                return this.picturesField;
            }
            set
            {
                this.picturesField = value;
            }
        }

        [DataMember]
        public List<S> SavedFiles
        {
            get
            {
                return this.savedFilesField;
            }
            set
            {
                this.savedFilesField = value;
            }
        }

        /// <summary>
        /// Not a DataMember, so it is computed on every read and not serialized. It scans the pairs
        /// from EnumHelper for the first whose Value, cast to int, equals SysCommentType; if none
        /// matches, First throws InvalidOperationException.
        /// </summary>
        public EnumWithString<SysCommentType> CommentTypeColorEnum
        {
            get
            {
                return EnumHelper.GetEnumsWithStrings<SysCommentType>().First(p => (int)p.Value == this.SysCommentType);
            }
        }

        public SysCommentType CommentType
        {
            get
            {
                return (SysCommentType)this.SysCommentType;
            }
            // Assigning an equal value leaves the field untouched. The int/enum casts are not
            // range-checked in either direction, so any integer stored in SysCommentType comes
            // back as an enum value even if no named member has it.
            set
            {
                if (this.CommentType != value)
                    this.SysCommentType = (int)value;
            }
        }

        /// <summary>
        /// ToLocalTime treats a DateTime whose Kind is Unspecified as UTC and returns a Local one
        /// unchanged, so the result depends on how CreatedOn was filled.
        /// </summary>
        public DateTime CreatedOnLocalTime
        {
            get
            {
                return this.CreatedOn.ToLocalTime();
            }
        }
    }
}
