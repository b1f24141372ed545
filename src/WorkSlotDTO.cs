/*
 * Serializable time slot running From to To, with a nullable IsWorking flag.
 */
using System;
using System.Runtime.Serialization;

namespace MyWork.Linux
{
	[DataContract]
	[Serializable]
	public class WorkSlotDTO
	{
		[DataMember]
		public DateTime From;

		[DataMember]
		public DateTime To;

		[DataMember]
		public bool? IsWorking;
	}
}
