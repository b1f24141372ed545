/*
 * Holds a token with old and new password hashes for a password change.
 */
using System;


namespace MyWork.Linux
{
	public class ChangePasswordDto
	{
		public Guid Token { get; set; }

		public string OldPasswordHash { get; set; }

		public string NewPasswordHash { get; set; }
	}

}
