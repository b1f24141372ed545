/*
 * Holds a username and a password hash as plain properties, with no serialization attributes and
 * no hashing of its own.
 */
using System.Diagnostics;

namespace MyWork.Linux
{
    public class LoginDto
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string username;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string passwordHash;

		public LoginDto ()
		{
		}

		public string Username {
			get {
				return this.username;
			}
			set {
				this.username = value;
			}
		}

		public string PasswordHash {
			get {
				return this.passwordHash;
			}
			set {
				this.passwordHash = value;
			}
		}
	}
}
