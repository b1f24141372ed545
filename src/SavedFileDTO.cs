/*
 * Carries one stored file as a data contract: an id, a file name, the full file content as bytes
 * and an integer CommentId. All four are DataMembers, so the whole content array travels with
 * every serialized instance.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class SavedFileDTO
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 idField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String fileNameField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Byte[] fileContentField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 commentIdField;

        public SavedFileDTO()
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
        public String FileName
        {
            get
            {
                return this.fileNameField;
            }
            set
            {
                this.fileNameField = value;
            }
        }

        /// <summary>
        /// The setter keeps the array reference it is given, so later changes the caller makes to
        /// that array show through this property.
        /// </summary>
        [DataMember]
        public Byte[] FileContent
        {
            get
            {
                return this.fileContentField;
            }
            set
            {
                this.fileContentField = value;
            }
        }

        /// <summary>
        /// Nothing here checks that this value matches the Id of any existing comment.
        /// </summary>
        [DataMember]
        public Int32 CommentId
        {
            get
            {
                return this.commentIdField;
            }
            set
            {
                this.commentIdField = value;
            }
        }
    }
}
