/*
 * Initialises GTK once for the test run and drives the main loop by hand. LoginWindow is tested
 * through its private widgets, read by reflection. A timer answers every message box and records
 * its type and text. The login test first expects a refused connection, then starts
 * ServerStub.Program on a background thread at ServerUrl and tries wrong and right passwords. A
 * last test checks that ImageWindow rescales its image on resize.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using NUnit.Framework;

namespace MyWork.Linux.Tests
{
    [SetUpFixture]
    public class GtkSetUp
    {
        [SetUp]
        public void InitGtk()
        {
            Gtk.Application.Init();
        }
    }

    [TestFixture]
    public class WindowTests
    {
        /// <summary>
        /// Processes all pending GTK events, then sleeps 10 ms, until done is true or 10 seconds
        /// pass. A timeout does not fail by itself; the caller's assertions catch it.
        /// </summary>
        static void RunUntil(Func<bool> done)
        {
            var deadline = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < deadline)
            {
                while (Gtk.Application.EventsPending())
                    Gtk.Application.RunIteration();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Looks up a private instance field by its exact name, so renaming a widget field in
        /// LoginWindow breaks these tests with a null reference.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        [Test]
        public void ClosingTheLoginWindowEndsTheProgram()
        {
            var win = new LoginWindow();
            win.Show();
            bool timedOut = false;
            // Sends one synthetic delete event; the && false makes the idle handler return false,
            // so it runs only once. LoginWindow's handler then quits, and Run returns.
            GLib.Idle.Add(() => win.ProcessEvent(Gdk.EventHelper.New(Gdk.EventType.Delete)) && false);
            // If the delete event fails to quit the loop, this 10-second guard quits it and sets
            // timedOut, which fails the test.
            uint guard = GLib.Timeout.Add(10000, () => { timedOut = true; Gtk.Application.Quit(); return false; });
            Gtk.Application.Run();
            GLib.Source.Remove(guard);
            win.Destroy();
            Assert.IsFalse(timedOut);
        }

        [Test]
        public void LogInSendsTheHashAndKeepsTheServersToken()
        {
            var messages = new List<string>();
            // Every 20 ms, records the MessageType and text of each visible MessageDialog and
            // answers Ok so modal boxes do not block. Returning true keeps the timer running until
            // it is removed.
            GLib.TimeoutHandler answerBoxes = () =>
                {
                    foreach (var w in Gtk.Window.ListToplevels())
                    {
                        var box = w as Gtk.MessageDialog;
                        if (box != null && box.Visible)
                        {
                            messages.Add(box.MessageType + ": " + box.Text);
                            box.Respond(Gtk.ResponseType.Ok);
                        }
                    }
                    return true;
                };
            uint answer = GLib.Timeout.Add(20, answerBoxes);
            var win = new LoginWindow();
            win.Show();
            Func<string, string, string> logIn = (user, password) =>
                {
                    Field<Gtk.Entry>(win, "entryUsername").Text = user;
                    Field<Gtk.Entry>(win, "entryPassword").Text = password;
                    // The count is taken before the click, so the first new entry is this
                    // attempt's message.
                    int count = messages.Count;
                    Field<Gtk.Button>(win, "buttonLogin").Click();
                    RunUntil(() => messages.Count > count);
                    return messages.Count > count ? messages[count] : null;
                };
            string url = ConfigurationManager.AppSettings["ServerUrl"];

            Assert.AreEqual("Error: Enter your user name and password.", logIn("alice", ""));
            // Nothing listens at ServerUrl yet, so the socket's connection-refused message is
            // expected; this relies on no other process using that port.
            Assert.AreEqual("Error: " + new SocketException((int)SocketError.ConnectionRefused).Message, logIn("alice", "secret"));

            string users = Path.GetTempFileName();
            File.WriteAllText(users, "alice secret\nbob letmein\n");
            // After starting the server, connects by TCP up to 100 times, 50 ms apart, until its
            // port accepts.
            new Thread(() => ServerStub.Program.Main(new[] { url, users })) { IsBackground = true }.Start();
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("localhost", new Uri(url).Port).Close(); break; }
                catch (SocketException) { Thread.Sleep(50); }
            }

            // "letmein" is bob's password, so the server answers 401 and Token stays empty.
            Assert.AreEqual("Error: The user name or password is wrong.", logIn("alice", "letmein"));
            Assert.AreEqual(Guid.Empty, win.Token);
            Assert.AreEqual("Info: You are logged in as alice.", logIn("alice", "secret"));
            Assert.AreNotEqual(Guid.Empty, win.Token);

            GLib.Source.Remove(answer);
            win.Destroy();
            File.Delete(users);
        }

        [Test]
        public void PreviewRescalesTheImageToTheWindowKeepingItsRatio()
        {
            // The image is 400 by 100. Fitting it into 600 by 300 takes min(600/400, 300/100) =
            // 1.5, which gives 600 by 150.
            var win = new ImageWindow(new Gdk.Pixbuf(Gdk.Colorspace.Rgb, false, 8, 400, 100));
            // The window's child is expected to be a Bin that directly holds the Image.
            var image = (Gtk.Image)((Gtk.Bin)win.Child).Child;
            win.Show();
            win.Resize(600, 300);
            RunUntil(() => image.Pixbuf != null && image.Pixbuf.Width == 600);
            Assert.AreEqual(600, image.Pixbuf.Width);
            Assert.AreEqual(150, image.Pixbuf.Height);
            win.Destroy();
        }
    }
}
