/*
 * Serializable ping item with a timestamp, image bytes and a project id.
 */
using System;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    [Serializable]
    public class PingItemDTO
    {
        /// <summary>
        /// This has no DataMember, so data contract serialization leaves it out.
        /// </summary>
        public Guid LocalId { get; set; }

        [DataMember]
        public DateTime TimeStamp;

        [DataMember]
        public byte[] Image;

        [DataMember]
        public int ProjectId;
    }
}
