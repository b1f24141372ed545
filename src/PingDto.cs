/*
 * Holds one ping: two Guid identifiers, a project id, a timestamp, an old-ping flag and optional
 * image bytes. It is marked Serializable rather than DataContract, so serializers that honour that
 * attribute work on its private fields rather than the properties.
 */
using System;
using System.Diagnostics;

namespace MyWork.Linux
{
    [Serializable()]
	public class PingDto
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Guid tokenField;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Guid localIdField;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 projectIdField;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime timestampField;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean isOldPingField;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Byte[] imageField;


		public PingDto()
		{
		}

		public Guid Token
		{
			get
			{
				return this.tokenField;
			}
			set
			{
				this.tokenField = value;
			}
		}

		public Guid LocalId
		{
			get
			{
				return this.localIdField;
			}
			set
			{
				this.localIdField = value;
			}
		}

		public Int32 ProjectId
		{
			get
			{
				return this.projectIdField;
			}
			set
			{
				this.projectIdField = value;
			}
		}

		/// <summary>
		/// The Kind of the stored DateTime is kept as given; nothing here converts it to UTC or
		/// local time.
		/// </summary>
		public DateTime Timestamp
		{
			get
			{
				return this.timestampField;
			}
			set
			{
				this.timestampField = value;
			}
		}

		public Boolean IsOldPing
		{
			get
			{
				return this.isOldPingField;
			}
			set
			{
				this.isOldPingField = value;
			}
		}

		public Byte[] Image
		{
			get
			{
				return this.imageField;
			}
			set
			{
				this.imageField = value;
			}
		}
	}
}
