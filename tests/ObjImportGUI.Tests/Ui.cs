/*
 * Test helpers that reach the forms' private fields and methods by reflection, run their click
 * handlers, and build throwaway files to check against. Dialogs snapshots the open windows before
 * an action, then closes each newer one on a timer and records its text or type name. Tests run
 * one at a time, since Dialogs works on the application-wide window list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObjImportGUI.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, closes the message boxes they show, and
    /// makes the files the tests work on.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Covers public and private, instance and static members, so one lookup finds any field or
        /// method by name.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, All).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            // An owner that is itself a Type means a static method, invoked with a null target.
            try
            {
                (owner as Type ?? owner.GetType()).GetMethod(name, All).Invoke(owner is Type ? null : owner, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception instead of the reflection wrapper.
                throw e.InnerException;
            }
        }

        public static void Click(object owner, string handler)
        {
            // Handlers take a sender and EventArgs; the sender is passed as null.
            Call(owner, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action, closing each window that opens meanwhile; returns a message box's text,
        /// or another window's type name.
        /// </summary>
        public static List<string> Dialogs(Action action)
        {
            // Only windows missing from this snapshot get closed.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<string> seen = new List<string>();
            // A forms timer ticks on the UI thread, including inside a modal dialog's message
            // loop, so a ShowDialog call within the action returns once its window is closed.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form window in Application.OpenForms.Cast<Form>().Except(before).ToList())
                {
                    bool box = window.GetType().Name == "MessageBoxForm";
                    seen.Add(box ? Get<string>(window, "msgbox_text") : window.GetType().Name);
                    window.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ObjImportGUI.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes an image of the given size where byte i is i &amp; 0xFF, then the given bytes.
        /// </summary>
        public static string Image(int size, params (int offset, byte[] bytes)[] parts)
        {
            byte[] image = new byte[size];
            // Byte 0x1234 holds 0x34; parts are copied in order, so a later part overwrites an
            // earlier one.
            for (int i = 0; i < size; i++) image[i] = (byte)i;
            foreach (var part in parts) part.bytes.CopyTo(image, part.offset);
            string path = Path.Combine(NewFolder(), "rom.z64");
            File.WriteAllBytes(path, image);
            return path;
        }

        public static byte[] Be32(uint value)
        {
            // On a little-endian machine 0x12345678 gives bytes 12 34 56 78.
            return BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static string Hex(string path, long offset, int count)
        {
            using (FileStream file = File.OpenRead(path))
            {
                byte[] bytes = new byte[count];
                file.Seek(offset, SeekOrigin.Begin);
                file.Read(bytes, 0, count);
                // Bytes 0A 0B give "0A0B".
                return BitConverter.ToString(bytes).Replace("-", "");
            }
        }
    }
}
