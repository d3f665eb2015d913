using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EPassportDeclare.Tests
{
    /// <summary>
    /// Shared test helpers: the unit settings file, private members, message boxes and printed PDFs.
    /// </summary>
    static class TestHelper
    {
        public static readonly string ConfigDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");

        /// <summary>Writes Config/UnitInfo.xml with a unit and comma-joined contacts.</summary>
        public static void WriteUnitInfo(string id, string name, string contacts, string tels)
        {
            File.WriteAllText(Path.Combine(ConfigDir, "UnitInfo.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<UnitInfo><CompanyID>" + id + "</CompanyID><CompanyName>" + name +
                "</CompanyName><ContracterName>" + contacts + "</ContracterName><ContracterTel>" + tels + "</ContracterTel></UnitInfo>");
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a button, visible or not, through its Click handler.</summary>
        public static void Click(object o, string button)
        {
            Call(Get<Control>(o, button), "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The PDFs the printer stand-in wrote so far.</summary>
        public static HashSet<string> Pdfs()
        {
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            return new HashSet<string>(Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0]);
        }

        /// <summary>Waits for the new PDFs of a print and returns the text of each, in the order written.</summary>
        public static List<string> WaitForPdfs(HashSet<string> before, int count)
        {
            List<string> texts = new List<string>();
            for (int i = 0; i < 600 && texts.Count < count; i++)
            {
                Thread.Sleep(200);
                List<string> files = Pdfs().Where(f => !before.Contains(f)).OrderBy(f => File.GetLastWriteTime(f)).ToList();
                if (files.Count < count)
                    continue;
                Thread.Sleep(1000);
                texts = files.Select(PdfText).ToList();
            }
            Assert.True(texts.Count >= count, "no PDF was printed");
            return texts;
        }

        public static string PdfText(string file)
        {
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }
    }

    /// <summary>
    /// Closes every message box that opens while it lives, from a Windows Forms timer, and keeps
    /// their captions and texts.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> Texts = new List<string>();

        public MessageBoxes()
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Texts.Add(f.Text + ":" + (text == null ? "" : text.GetValue(f)));
                        f.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
