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

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace EPassportDeclare.Tests
{
    static class AppBase
    {
        /// <summary>
        /// xunit's AppDomain has a base directory without the trailing separator that the program
        /// gets when Mono starts it, and the program appends file names to it; this gives it back
        /// before any class of the program reads it.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = dir + Path.DirectorySeparatorChar;
            }
        }
    }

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
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Clicks a button, visible or not, through its Click handler.</summary>
        public static void Click(object o, string button)
        {
            Call(Get<Control>(o, button), "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>Runs act on the first form of type T that opens, from a timer, so a modal dialog can be answered.</summary>
        public static System.Windows.Forms.Timer OnForm<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    Pump();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The main window as the program starts it, with a unit and two contacts set.</summary>
        public static MainFrm OpenMain()
        {
            WriteUnitInfo("410000001", "河南省教育厅", "张三,李四", "0371-1234567,0371-7654321");
            MainFrm frm = new MainFrm();
            frm.Show();
            Pump();
            return frm;
        }

        public static ucGroup GroupOf(MainFrm frm)
        {
            return (ucGroup)Get<TabPage>(frm, "tabGroup").Controls[0];
        }

        public static ucVisitPlace VisitPlaceOf(MainFrm frm)
        {
            return (ucVisitPlace)Get<TabPage>(frm, "tabVisitPlace").Controls[0];
        }

        public static ucPerson PersonOf(MainFrm frm)
        {
            return (ucPerson)Get<Panel>(frm, "pnlPerson").Controls[0];
        }

        /// <summary>Fills every field that the group tab requires.</summary>
        public static void FillGroup(ucGroup group, string name)
        {
            Get<TextBox>(group, "tbGroupName").Text = name;
            Get<ComboBox>(group, "cbVisitTask").SelectedValue = "020001";
            Get<ComboBox>(group, "cbVisitType").SelectedValue = "021001";
            Get<ComboBox>(group, "cbCrossType").SelectedValue = "031005";
            Get<ComboBox>(group, "cbGroupProperty").SelectedValue = "081001";
            Get<ComboBox>(group, "cbGroupPropertyChild").SelectedValue = "082002";
            Get<ComboBox>(group, "cbGrouptag").SelectedValue = "080003";
            Get<TextBox>(group, "tbVisitDetail").Text = "Exchange";
            Pump();
        }

        /// <summary>Saves a new group with one visit place through the main window; returns its Group.bin.</summary>
        public static string SaveGroup(MainFrm frm, string name)
        {
            ucGroup group = GroupOf(frm);
            Click(frm, "btnGroupNew");
            FillGroup(group, name);
            Click(group, "btnSaveGrp");
            ucVisitPlace visitPlace = VisitPlaceOf(frm);
            AddCountry(visitPlace, "USA", 5);
            Click(visitPlace, "btnSaveVisitPlace");
            return group.strGroupXMLPath;
        }

        public static void AddCountry(ucVisitPlace visitPlace, string code, int days)
        {
            Get<ComboBox>(visitPlace, "cbVisitPlace").SelectedValue = code;
            Get<NumericUpDown>(visitPlace, "nuDays").Value = days;
            Pump();
            Click(visitPlace, "btnAddCountry");
            Pump();
        }

        /// <summary>Fills a member with an ID card number and saves it.</summary>
        public static void SaveMember(MainFrm frm, string family, string given, string id)
        {
            ucPerson person = PersonOf(frm);
            Get<TextBox>(person, "tbFamilyName").Text = family;
            Get<TextBox>(person, "tbLastName").Text = given;
            Get<ComboBox>(person, "cbCertificateType").SelectedValue = "010001";
            Get<TextBox>(person, "tbCertificateID").Text = id;
            Get<ComboBox>(person, "cbNation").SelectedValue = "CHN";
            Get<ComboBox>(person, "cbCareerProperty").SelectedValue = "027007";
            Get<ComboBox>(person, "cbFeeType").SelectedValue = "04";
            Get<TextBox>(person, "tbWorkUnit").Text = "Henan University";
            Get<TextBox>(person, "tbPost").Text = "Teacher";
            Pump();
            Click(person, "btnSavePerson");
            Pump();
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
