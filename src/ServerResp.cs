/*
 * Serializable server reply that gives what to refresh as an integer and lists the ids of added
 * cases and error reports.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class ServerResp
    {
        [DataMember]
        public int WhatToRefresh { get; set; }

        [DataMember]
        public List<int> AddedCases { get; set; }

        [DataMember]
        public List<int> AddedErrors { get; set; }
    }
}
