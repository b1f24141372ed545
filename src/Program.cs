/*
 * Starts a GTK application: hooks unhandled GLib exceptions, initializes GTK, shows a LoginWindow
 * and runs the main loop until quit.
 */
using System;

namespace MyWork.Linux
{
	class MainClass
	{
	    /// <summary>
	    /// Recursively follows InnerException; returns e itself when it has no inner exception.
	    /// </summary>
	    public static Exception GetInnermostException(Exception e)
    	{
    		var inner = e.InnerException;
    		if (inner == null)
    			return e;
    		else 
    			return GetInnermostException(inner);
    	}
 
		public static void Main (string[] args)
		{
			
			// Prints the deepest inner exception's details, then quits the main loop so Run
			// returns.
			GLib.ExceptionManager.UnhandledException += delegate(GLib.UnhandledExceptionArgs x) {
                            Console.WriteLine(GetInnermostException(x.ExceptionObject as Exception).ToString());
                            Gtk.Application.Quit(); 
                            };
			 
			Gtk.Application.Init ();
			LoginWindow win = new LoginWindow ();
			win.Show ();
			Gtk.Application.Run ();
		}
	}
}
