/*
 * Small GTK helpers: a data holder for a project list with hour totals, a blocking modal message
 * box, a way to run an action on the GTK main thread and wait for it, and enum values paired with
 * translated display text.
 */
using System;
using Mono.Unix;
using Gdk;
using Gtk;

namespace MyWork.Linux
{
    public class SetCompanyResponse
    {
        public System.Collections.Generic.List<ProjectDTO> Projects { get; set; }
        public TimeSpan TotalHoursAllProjects { get; set; }
        public TimeSpan TotalHoursAllProjectsToday { get; set; }
        public TimeSpan TotalHoursCurrentProject { get; set; }
        public TimeSpan TotalHoursCurrentProjectToday { get; set; }
    }

    public static class MessageBox
    {
        /// <summary>
        /// Run blocks until the OK button closes the dialog, which is then destroyed; without a
        /// type argument it shows as an error.
        /// </summary>
        public static void Show(Gtk.Window parent, string msg, MessageType type = MessageType.Error)
        {
            var d = new MessageDialog(parent, DialogFlags.Modal, type, ButtonsType.Ok, msg);
            d.Run();
            d.Destroy();
        }
    }

    public static class ThreadHelper
    {
        /// <summary>
        /// Blocks the calling thread until the action has run on the GTK main thread; called from
        /// that thread itself, WaitOne would block the loop that has to run the action.
        /// </summary>
        public static void MainThread(System.Action a)
        {
            // Starts at zero with a maximum of one, so WaitOne waits for the single Release made
            // after the action.
            System.Threading.Semaphore s = new System.Threading.Semaphore(0, 1);
            Gtk.Application.Invoke((e, o) =>
                {
                    try
                    {
                        a();
                    }
                    finally
                    {
                        // Releasing in finally lets the waiting thread go on even when the action
                        // throws; the exception stays on the main thread.
                        s.Release();
                    }
                });
            s.WaitOne(); // Wait for the action to finish on the main thread
            s.Dispose();
        }
    }

    /// <summary>
    /// An enum value with its display text, which ToString returns.
    /// </summary>
    public class EnumWithString<T>
    {
        private readonly string text;

        public EnumWithString(T value, string text)
        {
            this.Value = value;
            this.text = text;
        }

        public T Value { get; private set; }

        public override string ToString()
        {
            return this.text;
        }
    }

    public static class EnumHelper
    {
        /// <summary>
        /// One item for each value of T, in declaration order, with the translated value name.
        /// </summary>
        public static System.Collections.Generic.List<EnumWithString<T>> GetEnumsWithStrings<T>() where T : struct
        {
            var list = new System.Collections.Generic.List<EnumWithString<T>>();
            foreach (T value in Enum.GetValues(typeof(T)))
                list.Add(new EnumWithString<T>(value, Catalog.GetString(value.ToString())));
            return list;
        }
    }
}
