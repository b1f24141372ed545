/*
 * Shows a GTK login window and posts the user's credentials to the server on a worker thread. A
 * click checks that both fields are filled, builds a LoginDto whose PasswordHash comes from
 * CryptographyHelper.Encrypt, and sends it as JSON to the ServerUrl app setting plus "Login". The
 * reply body is read as a JSON Guid. The outcome goes back through ThreadHelper.MainThread, where
 * it either shows an error or stores Token and confirms. Closing the window quits the GTK main
 * loop.
 */
using System;
using System.Configuration;
using System.Net;
using System.Runtime.Serialization.Json;
using Gtk;

namespace MyWork.Linux
{
    public class LoginWindow: Gtk.Window
    {
        private Gtk.VBox vbox1;
        private Gtk.Table table1;
        private Gtk.Label labelUsername;
        private Gtk.Entry entryUsername;
        private Gtk.Label labelPassword;
        private Gtk.Entry entryPassword;
        private Gtk.Button buttonLogin;

        public LoginWindow() :
            base(Gtk.WindowType.Toplevel)
        {
            // Build creates buttonLogin, so it must run before the Clicked handler is attached; in
            // the other order the constructor would hit a null field.
            this.Build();
            this.DeleteEvent += (o, args) =>
                {
                    Gtk.Application.Quit();
                    // Setting RetVal to true marks the delete event as handled, so GTK does not go
                    // on to destroy the window; quitting the main loop ends the program instead.
                    args.RetVal = true;
                };
            this.buttonLogin.Clicked += (sender, e) => this.OnLoginClicked();
        }

        /// <summary>
        /// The token the server gave at log-in; empty until then.
        /// </summary>
        public Guid Token { get; private set; }

        private void OnLoginClicked()
        {
            string username = this.entryUsername.Text;
            string password = this.entryPassword.Text;
            // Only empty text is rejected; a user name of spaces passes and is sent.
            if (username == "" || password == "")
            {
                MessageBox.Show(this, Mono.Unix.Catalog.GetString("Enter your user name and password."));
                return;
            }
            var login = new LoginDto();
            login.Username = username;
            // The typed password itself is never put in the DTO, only what Encrypt returns for it.
            login.PasswordHash = CryptographyHelper.Encrypt(password);
            // The setting is concatenated as is, so it must end with a slash for the path to end
            // in "/Login".
            string url = ConfigurationManager.AppSettings["ServerUrl"] + "Login";

            // The request runs off the GTK thread so the window stays live while it waits.
            new System.Threading.Thread(() =>
                {
                    // Both outcomes are captured here and read later by the main-thread callback;
                    // exactly one of token or error carries the result.
                    Guid token = Guid.Empty;
                    string error = null;
                    try
                    {
                        token = Post(url, login);
                    }
                    catch (Exception ex)
                    {
                        // HTTP error statuses arrive as a WebException holding the response. Only
                        // 401 maps to the wrong-credentials text. Anything else, such as a refused
                        // connection, a 404 or an unreadable body, shows the innermost exception's
                        // message.
                        var web = ex as WebException;
                        var resp = web == null ? null : web.Response as HttpWebResponse;
                        if (resp != null && resp.StatusCode == HttpStatusCode.Unauthorized)
                            error = Mono.Unix.Catalog.GetString("The user name or password is wrong.");
                        else
                            error = MainClass.GetInnermostException(ex).Message;
                    }
                    // Message boxes and the Token update happen inside the callback given to
                    // ThreadHelper.MainThread, not directly on this worker thread.
                    ThreadHelper.MainThread(() =>
                        {
                            if (error != null)
                            {
                                MessageBox.Show(this, error);
                                // On failure Token keeps its previous value, which is Guid.Empty
                                // if no login has succeeded yet.
                                return;
                            }
                            // Each successful login replaces any earlier token.
                            this.Token = token;
                            MessageBox.Show(this, string.Format(Mono.Unix.Catalog.GetString("You are logged in as {0}."), username), MessageType.Info);
                        });
                }).Start();
        }

        /// <summary>
        /// Serializes the DTO into the request body and parses the whole response body as one JSON
        /// Guid. GetResponse throws a WebException for non-success statuses, and OnLoginClicked
        /// handles it. The request stream is disposed before GetResponse is called, so the body is
        /// complete when the request is sent.
        /// </summary>
        private static Guid Post(string url, LoginDto login)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            using (var stream = request.GetRequestStream())
                new DataContractJsonSerializer(typeof(LoginDto)).WriteObject(stream, login);
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
                return (Guid)new DataContractJsonSerializer(typeof(Guid)).ReadObject(stream);
        }

        /// <summary>
        /// Lays out a two-by-two table, with labels in column 0 and entries in column 1, above the
        /// button packed at the bottom. Labels attach with Fill only, so they do not expand.
        /// </summary>
        protected virtual void Build()
        {
            Stetic.Gui.Initialize(this);
            this.Name = "MyWork.Linux.LoginWindow";
            this.Title = Mono.Unix.Catalog.GetString("Log in");
            this.Icon = Gdk.Pixbuf.LoadFromResource("main_icon");
            this.WindowPosition = Gtk.WindowPosition.Center;

            this.vbox1 = new Gtk.VBox();
            this.vbox1.Name = "vbox1";
            this.vbox1.Spacing = 6;
            this.vbox1.BorderWidth = 12;

            this.table1 = new Gtk.Table(2, 2, false);
            this.table1.Name = "table1";
            this.table1.RowSpacing = 6;
            this.table1.ColumnSpacing = 6;

            this.labelUsername = new Gtk.Label(Mono.Unix.Catalog.GetString("User name:"));
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Xalign = 0F;
            this.table1.Attach(this.labelUsername, 0, 1, 0, 1, Gtk.AttachOptions.Fill, Gtk.AttachOptions.Fill, 0, 0);

            this.entryUsername = new Gtk.Entry();
            this.entryUsername.Name = "entryUsername";
            this.table1.Attach(this.entryUsername, 1, 2, 0, 1);

            this.labelPassword = new Gtk.Label(Mono.Unix.Catalog.GetString("Password:"));
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Xalign = 0F;
            this.table1.Attach(this.labelPassword, 0, 1, 1, 2, Gtk.AttachOptions.Fill, Gtk.AttachOptions.Fill, 0, 0);

            this.entryPassword = new Gtk.Entry();
            this.entryPassword.Name = "entryPassword";
            this.entryPassword.Visibility = false;
            // Pressing Enter in the password field triggers the window's default widget, which is
            // buttonLogin once Default is set below.
            this.entryPassword.ActivatesDefault = true;
            this.table1.Attach(this.entryPassword, 1, 2, 1, 2);
            this.vbox1.PackStart(this.table1, false, false, 0);

            this.buttonLogin = new Gtk.Button(Mono.Unix.Catalog.GetString("Log in"));
            this.buttonLogin.Name = "buttonLogin";
            // CanDefault must be true before the button can be made the window's Default.
            this.buttonLogin.CanDefault = true;
            this.vbox1.PackEnd(this.buttonLogin, false, false, 0);
            this.Add(this.vbox1);

            // ShowAll makes every widget visible in advance, so a later Show of the window
            // displays the whole form.
            if (this.Child != null)
            {
                this.Child.ShowAll();
            }
            this.Default = this.buttonLogin;
            this.DefaultWidth = 320;
            // The window is left hidden; the caller must call Show.
            this.Hide();
        }
    }
}
