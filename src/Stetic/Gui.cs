/*
 * Initialize sets a static flag once; later calls do nothing.
 */
namespace Stetic
{
	internal class Gui
	{
		static bool initialized;
		
		internal static void Initialize (Gtk.Widget iconRenderer)
		{
			if (!initialized) {
				initialized = true;
			}
		}
		
		public Gui ()
		{
		}
	}
}
