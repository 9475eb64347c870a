using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanguageSwitcher;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The fluid editor (Form3, Form4) with the medium folder in a temporary directory: Mono takes
    /// ApplicationData from XDG_CONFIG_HOME. The forms are shown, so a screen is needed (xvfb-run),
    /// and the medium folder path holds backslashes, so MONO_IOMAP=all as in the README.
    /// </summary>
    [CollectionDefinition("Medium folder", DisableParallelization = true)]
    public class MediumFolderCollection { }

    [Collection("Medium folder")]
    public class FluidEditorTests : IDisposable
    {
        private readonly string m_root;
        private readonly string m_oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly LangSwitcher m_ls = new LangSwitcher(0);

        public FluidEditorTests()
        {
            m_root = Path.Combine(Path.GetTempPath(), "fluids-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(m_root, "config"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_root, "config"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_oldConfig);
            Directory.Delete(m_root, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Opens the editor on a new fluid as Form3's Add does and types name, range and two points
        /// for each of the four properties.
        /// </summary>
        private static Form4 NewFluid(PhisicFeatureManager manager, string name, string minT, string maxT)
        {
            MyManagerMedium medium = new MyManagerMedium();
            medium.LoadDefaulLiquidtMedium();
            Form4 form = new Form4();
            form.SetManager(ref manager);
            form.SetMedium(medium, null);
            form.Show();
            Find<TextBox>(form, "textBoxName").Text = name;
            Find<TextBox>(form, "textBoxMinT").Text = minT;
            Find<TextBox>(form, "textBoxMaxT").Text = maxT;
            double[][] values = { new double[] { 900, 860 }, new double[] { 2000, 2200 }, new double[] { 0.14, 0.12 }, new double[] { 0.01, 0.002 } };
            for (int i = 0; i < 4; i++)
            {
                DataGridView grid = Find<DataGridView>(form, "dataGridView" + i);
                grid.Rows[0].Cells[0].Value = "10";
                grid.Rows[1].Cells[0].Value = "90";
                grid.Rows[0].Cells[1].Value = values[i][0].ToString();
                grid.Rows[1].Cells[1].Value = values[i][1].ToString();
            }
            return form;
        }

        [Fact]
        public void SavedFluidIsListedAgainWithItsPropertiesAndReachesTheManager()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            Form4 editor = NewFluid(manager, "Test oil", "10", "90");
            Assert.True(editor.SaveMedium(), editor.lastError);
            editor.Close();

            // A restart: a fresh manager, and the editor lists the fluid from the medium folder.
            PhisicFeatureManager restarted = new PhisicFeatureManager();
            int builtIn = restarted.Count;
            Form3 list = new Form3();
            list.SetManager(ref restarted);
            list.Show();
            ListBox fluids = Find<ListBox>(list, "listBox1");
            Assert.Equal(builtIn, fluids.FindStringExact("Test oil"));
            fluids.SelectedIndex = builtIn;
            Assert.Equal("10", Find<TextBox>(list, "textBox1").Text);
            Assert.Equal("90", Find<TextBox>(list, "textBox2").Text);
            // Rows run from 10 to 90 °C in eleven steps: t, density, heat capacity, conductivity, viscosity.
            ListViewItem at50 = Find<ListView>(list, "listView1").Items[5];
            Assert.Equal(50, double.Parse(at50.SubItems[0].Text), 6);
            Assert.Equal(880, double.Parse(at50.SubItems[1].Text), 6);
            Assert.Equal(2100, double.Parse(at50.SubItems[2].Text), 6);
            Assert.Equal(0.13, double.Parse(at50.SubItems[3].Text), 6);
            Assert.Equal(0.006, double.Parse(at50.SubItems[4].Text), 6);
            list.Close();

            // The manager handed to the calculation forms holds the fluid after the built-in ones
            // (ReadPh / MediumToPhConvert); reading again does not add it twice.
            Assert.Equal(builtIn + 1, restarted.Count);
            PrimaryFeature oil = restarted[builtIn];
            Assert.Equal("Test oil", oil.Name);
            Assert.Equal(880, oil.Ro(50, 0), 6);
            Assert.Equal(0.006 / 880, oil.Vf(50, 0), 9);
            Form3 loader = new Form3();
            loader.SetManager(ref restarted);
            loader.ReadMediums();
            Assert.Equal(builtIn + 1, restarted.Count);
        }

        [Fact]
        public void RenamedFluidReplacesItsFile()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            Form4 editor = NewFluid(manager, "Test oil", "10", "90");
            Assert.True(editor.SaveMedium(), editor.lastError);
            editor.Close();
            string file = editor.FileName;

            MyManagerMedium medium = new MyManagerMedium();
            Assert.True(medium.ReadXML(file));
            Form4 again = new Form4();
            again.SetManager(ref manager);
            again.SetMedium(medium, file);
            again.Show();
            Find<TextBox>(again, "textBoxName").Text = "Test oil 2";
            Assert.True(again.SaveMedium(), again.lastError);
            again.Close();

            Assert.False(File.Exists(file));
            Assert.Single(Directory.GetFiles(m_ls.GetMediumFolder(), "*.xml"));
            Assert.True(medium.ReadXML(again.FileName));
            Assert.Equal("Test oil 2", medium.Name);
            Assert.Equal(new double[] { 900, 860 }, medium.GetMedium(0).Y);
        }

        [Fact]
        public void EmptyNameAndReversedRangeAreRefused()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            Form4 editor = NewFluid(manager, "", "10", "90");
            Assert.False(editor.SaveMedium());
            Assert.Equal(m_ls.Translate("message", "Название среды должно состоять как минимум из 2-х символов"), editor.lastError);

            Find<TextBox>(editor, "textBoxName").Text = "Test oil";
            Find<TextBox>(editor, "textBoxMinT").Text = "90";
            Find<TextBox>(editor, "textBoxMaxT").Text = "10";
            Assert.False(editor.SaveMedium());
            Assert.Equal(m_ls.Translate("message", "Температурный режим задан не корректно"), editor.lastError);
            editor.Close();

            Assert.Empty(Directory.GetFiles(m_ls.GetMediumFolder(), "*.xml"));
        }
            /// <summary>
        /// The main window's manager holds the user fluids read from the folder; the design
        /// calculation picks one on the hot side and selects exchangers for it.
        /// </summary>
        [Fact]
        public void DesignCalculationChoosesTheUserFluidAndGivesSolutions()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            Form4 editor = NewFluid(manager, "Test oil", "10", "90");
            Assert.True(editor.SaveMedium(), editor.lastError);
            editor.Close();
            Form3 loader = new Form3();
            loader.SetManager(ref manager);
            loader.ReadMediums();

            DataTable prices = new DataTable();
            byte[] data = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prices.dat"));
            byte[] readData;
            new HaffmanDotNet.CThreadHaffman().Decode(ref data, out readData);
            prices.ReadXml(new MemoryStream(readData));
            Form1 form = new Form1();
            form.SetManager(ref manager);
            form.dtPrices = prices;
            form.Show();
            ((MediumControl.MediumControl)form.Controls["mediumHot"]).Index = manager.PrioryCount;
            form.Controls["txtQ"].Text = "200";
            ((ComboBox)form.Controls["comboQ"]).SelectedIndex = 0;      // kW
            form.Controls["txtT1"].Text = "85";
            form.Controls["txtT2"].Text = "65";
            form.Controls["txtT3"].Text = "10";
            form.Controls["txtT4"].Text = "40";
            form.Controls["txtDPHot"].Text = "50";
            form.Controls["txtDPCold"].Text = "50";
            ((ComboBox)form.Controls["comboDP"]).SelectedIndex = 0;     // kPa

            Assert.True((bool)Call(form, "TryToParse"), form.lastError);
            Solver_Base solver = (Solver_Base)Call(form, "Calculate");
            Assert.Equal("Test oil", solver.ShellHotName);
            Assert.Equal(867.5, solver.RoHot, 6);   // at the mean 75 °C
            Assert.NotEmpty(solver.Solution);
            form.Close();
        }

        private static object Call(Form form, string method)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }
    }
}
