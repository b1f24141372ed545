/*
 * Serializable project name and id.
 */
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class ProjectDTO
    {
        [DataMember]
        public string ProjectName { get; set; }

        [DataMember]
        public int Id { get; set; }

        public override string ToString()
        {
            // The display text is the name alone, and it is null when ProjectName is unset.
            return ProjectName;
        }
    }
}
