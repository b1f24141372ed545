/*
 * Shows a pixbuf in a modal, maximized preview window and rescales it whenever the window size
 * changes. The constructor attaches a SizeAllocated handler, then builds the widgets, maximizes
 * and records the current size. The handler compares GetSize with the last recorded size, and only
 * on a change asks PixbufHelper.ScaleWithAspect for a copy that fits, which it then sets as the
 * image and its size request.
 */
using Gtk;

namespace MyWork.Linux
{
    public class ImageWindow: Gtk.Window
    {
        private Gtk.Alignment alignment3;
        private Gtk.Image image4;

        /// <summary>
        /// The window size the image was last scaled for; a later allocation at the same size
        /// returns early, so it is not rescaled.
        /// </summary>
        int prevw, prevh;

        public ImageWindow(Gdk.Pixbuf image) :
            base(Gtk.WindowType.Toplevel)
        {
            this.SizeAllocated += (a, e) => 
                {
                    int w, h;
                    GetSize(out w, out h);

                    if (prevw == w && prevh == h)
                        return;

                    prevh = h;
                    prevw = w;
                    
                    int rw, rh;
                    // The original pixbuf is always the source, so repeated resizes don't compound
                    // scaling loss; rw and rh return the scaled dimensions.
                    Gdk.Pixbuf newimage = PixbufHelper.ScaleWithAspect(image, w, h, Gdk.InterpType.Bilinear, out rw, out rh);

                    image4.SetSizeRequest(rw, rh);
                    image4.Pixbuf = newimage; 
                };

            this.Build();
            this.Maximize();
            // Seeds the recorded size, so an allocation that reports this same size does not
            // rescale.
            this.GetSize(out prevw, out prevh);
        }

        protected virtual void Build()
        {
            Stetic.Gui.Initialize(this);
            this.WidthRequest = 100;
            this.HeightRequest = 100;
            this.Name = "MyWork.Linux.ImageWindow";
            this.Title = Mono.Unix.Catalog.GetString("Preview");
            this.Icon = Gdk.Pixbuf.LoadFromResource("main_icon");
            this.WindowPosition = Gtk.WindowPosition.CenterOnParent;
            this.Modal = true;

            // Centred in both axes and free to fill all the space it is given.
            this.alignment3 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment3.Name = "alignment3";

            this.image4 = new Gtk.Image();
            this.image4.Name = "image4";
            this.alignment3.Add(this.image4);
            this.Add(this.alignment3);

            if (this.Child != null)
            {
                this.Child.ShowAll();
            }
            this.DefaultWidth = 400;
            this.DefaultHeight = 300;
            // The window starts hidden; a caller has to show it.
            this.Hide();
        }
    }
}
