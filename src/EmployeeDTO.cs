/*
 * Serializable employee record, where ToSort and ToString build display values from the names
 * without being serialized.
 */
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class EmployeeDTO
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public int Id { get; set; }

        public string ToSort
        {
            get { return this.LastName; }
        }

        [DataMember]
        public bool IsActive { get; set; }

        public override string ToString()
        {
            // A null name part joins as empty, which leaves a stray space beside the other name.
            return FirstName + " " + LastName;
        }
    }
}
