/*
 * Describes a company as a serializable data contract with an integer id and two name strings;
 * every property just reads or writes its hidden backing field, and nothing validates the values
 * or ties them together.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class CompanyDTO
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 idField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String companyNameField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String companyFullNameField;

        /// <summary>
        /// The parameterless constructor leaves Id at zero and both names null until a caller or
        /// the serializer sets them.
        /// </summary>
        public CompanyDTO()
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
        public String CompanyName
        {
            get
            {
                return this.companyNameField;
            }
            set
            {
                this.companyNameField = value;
            }
        }

        [DataMember]
        public String CompanyFullName
        {
            get
            {
                return this.companyFullNameField;
            }
            set
            {
                this.companyFullNameField = value;
            }
        }
    }
}
