/*
 * Looks up GTK action groups; the Type overload passes its full name, and lookups return null.
 */
using System;
using Stetic;

namespace Stetic
{
	internal class ActionGroups
	{
		public ActionGroups ()
		{
		}
		
		public static Gtk.ActionGroup GetActionGroup (Type type)
		{
			return GetActionGroup (type.FullName);
		}
		
		public static Gtk.ActionGroup GetActionGroup (string name)
		{
			return null;
		}
	}
}
