using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanguageSwitcher;
using PhisicsDependency;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The base of every test class. A test runs with ApplicationData (Mono reads it from
    /// XDG_CONFIG_HOME) and the current folder in a new temporary folder that holds the shipped
    /// prices.dat, so nothing reaches the user's folders (nor the outbox of sent reports). A timer answers every message box with OK
    /// and keeps "caption: text" in Boxes, so no modal box can hang a run. Afterwards the forms left
    /// open are disposed, the variable and the folder restored and the temporary folder deleted.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected static readonly LangSwitcher ls = new LangSwitcher(0);
        private static readonly string Bin = Path.GetDirectoryName(typeof(TestBase).Assembly.Location);
        protected readonly string Home = Path.Combine(Path.GetTempPath(), "hes-test-" + Guid.NewGuid().ToString("N"));
        protected readonly List<string> Boxes = new List<string>();
        private const string Outbox = "HOTEXCHANGER_OUTBOX";
        private readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), oldOutbox = Environment.GetEnvironmentVariable(Outbox), oldDirectory = Environment.CurrentDirectory;
        private readonly Timer closer = new Timer { Interval = 50 };

        protected TestBase()
        {
            Directory.CreateDirectory(Home);
            File.Copy(Path.Combine(Bin, "prices.dat"), Path.Combine(Home, "prices.dat"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            Environment.SetEnvironmentVariable(Outbox, null);      // sent reports go to ApplicationData too
            Environment.CurrentDirectory = Home;
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    Boxes.Add(box.Text + ": " + Field(box, "msgbox_text"));
                    box.DialogResult = DialogResult.OK;
                }
            };
            Application.DoEvents();     // gives this thread the message queue a timer needs
            closer.Start();
        }

        public void Dispose()
        {
            try
            {
                closer.Dispose();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
                Environment.SetEnvironmentVariable(Outbox, oldOutbox);
                Directory.Delete(Home, true);
            }
        }

        /// <summary>The shipped price table, read as the main window reads prices.dat.</summary>
        protected static DataTable Prices()
        {
            byte[] data = File.ReadAllBytes(Path.Combine(Bin, "prices.dat")), plain;
            new HaffmanDotNet.CThreadHaffman().Decode(ref data, out plain);
            DataTable prices = new DataTable();
            prices.ReadXml(new MemoryStream(plain));
            return prices;
        }

        /// <summary>A job form opened as the main window opens it: manager, prices, set-up, Show.</summary>
        protected static T Open<T>(Action<T> setUp = null) where T : SolvotroOfflineForm, new()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            T form = new T();
            form.SetManager(ref manager);
            form.dtPrices = Prices();
            if (setUp != null)
                setUp(form);
            form.Show();
            return form;
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            Control[] found = form.Controls.Find(name, true);
            return (T)(found.Length > 0 ? found[0] : Field(form, name));    // or a control without a Name
        }

        /// <summary>Fills inputs from name/value pairs: an int picks a combo box item, a bool checks a box.</summary>
        protected static void Fill(Control form, params object[] nameValue)
        {
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                Control c = Find<Control>(form, (string)nameValue[i]);
                object v = nameValue[i + 1];
                if (c is ComboBox && v is int)
                    ((ComboBox)c).SelectedIndex = (int)v;
                else if (v is bool)
                    c.GetType().GetProperty("Checked").SetValue(c, v);     // a check box or a radio button
                else
                    c.Text = v.ToString();
            }
        }

        /// <summary>Clicks a job button of the main window and returns the form it opened.</summary>
        protected static T OpenFromMain<T>(frmMain main, string button) where T : Form
        {
            Call(main.Controls[button], "OnClick", EventArgs.Empty);
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Every solution has a surface, plates and pressure drops within the allowed ones.</summary>
        protected static void AssertSolutions(TalveNex.Solver_Base solver)
        {
            Assert.NotEmpty(solver.Solution);
            foreach (TalveNex.HotExchanger he in solver.Solution)
            {
                TalveNex.HotRecord r = he.GetRecord(0);
                Assert.True(r.Square > 0 && r.plates > 2, he.Name);
                Assert.InRange(r.dPHot, 1e-6, solver.DeltaPHot);
                Assert.InRange(r.dPCold, 1e-6, solver.DeltaPCold);
            }
        }

        protected static double Number(Control form, string name)
        {
            return double.Parse(Find<Control>(form, name).Text);
        }

        /// <summary>Clicks a button and lets queued messages run.</summary>
        protected static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Calls a method the program keeps to itself.</summary>
        protected static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        protected static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            return null;
        }
    }
}
