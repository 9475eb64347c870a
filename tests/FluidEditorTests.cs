using System.IO;
using System.Linq;
using System.Windows.Forms;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The fluid editor (Form3, Form4); the medium folder lies in the test's ApplicationData. The
    /// folder path holds backslashes, so MONO_IOMAP=all as in the README.
    /// </summary>
    public class FluidEditorTests : TestBase
    {
        /// <summary>
        /// Opens the editor on a new fluid as Form3's Add does and types name, range and two points
        /// for each of the four properties.
        /// </summary>
        private static Form4 NewFluid(string name, string minT, string maxT)
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            MyManagerMedium medium = new MyManagerMedium();
            medium.LoadDefaulLiquidtMedium();
            Form4 form = new Form4();
            form.SetManager(ref manager);
            form.SetMedium(medium, null);
            form.Show();
            Fill(form, "textBoxName", name, "textBoxMinT", minT, "textBoxMaxT", maxT);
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

        /// <summary>
        /// After a restart the main window lists the saved fluid in the editor and hands it to the
        /// design calculation, which selects exchangers for it.
        /// </summary>
        [Fact]
        public void SavedFluidIsListedAgainAndReachesTheDesignCalculation()
        {
            Form4 editor = NewFluid("Test oil", "10", "90");
            Assert.True(editor.SaveMedium(), editor.lastError);

            frmMain main = new frmMain();
            Form3 list = OpenFromMain<Form3>(main, "button7");
            ListBox fluids = Find<ListBox>(list, "listBox1");
            int index = fluids.FindStringExact("Test oil");
            fluids.SelectedIndex = index;
            Assert.Equal("10", Find<TextBox>(list, "textBox1").Text);
            Assert.Equal("90", Find<TextBox>(list, "textBox2").Text);
            // Rows run from 10 to 90 °C in eleven steps: t, density, heat capacity, conductivity, viscosity.
            ListViewItem at50 = Find<ListView>(list, "listView1").Items[5];
            Assert.Equal(new[] { 50, 880, 2100, 0.13, 0.006 }, at50.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(i => double.Parse(i.Text)));
            // Reading the folder again does not add the fluid twice.
            PhisicFeatureManager manager = (PhisicFeatureManager)Field(main, "m_manager");
            int count = manager.Count;
            list.ReadMediums();
            Assert.Equal(count, manager.Count);

            Form1 form = OpenFromMain<Form1>(main, "button1");
            ((MediumControl.MediumControl)form.Controls["mediumHot"]).Index = index;
            Fill(form, "txtQ", 200, "comboQ", 0, "txtT1", 85, "txtT2", 65, "txtT3", 10, "txtT4", 40, "txtDPHot", 50, "txtDPCold", 50, "comboDP", 0);
            Click(form, "btnSearch");
            Solver_Base solver = (Solver_Base)Field(Application.OpenForms.OfType<Form9>().Single(), "m_solver");
            Assert.Equal("Test oil", solver.ShellHotName);
            Assert.Equal(867.5, solver.RoHot, 6);   // at the mean 75 °C
            Assert.NotEmpty(solver.Solution);
        }

        /// <summary>Air shows its pressure; the properties follow the pressure typed.</summary>
        [Fact]
        public void AirPropertiesFollowThePressureTyped()
        {
            Form3 form = Open<Form3>();
            ListBox fluids = Find<ListBox>(form, "listBox1");
            fluids.SelectedIndex = Enumerable.Range(0, fluids.Items.Count).First(i => fluids.Items[i] is PhisicGasFeature);
            Assert.Equal("2", Find<TextBox>(form, "textBoxPressure").Text);
            ListViewItem at0 = Find<ListView>(form, "listView1").Items[0];   // -10 °C
            Assert.Equal("2.6", at0.SubItems[1].Text);
            Fill(form, "textBoxPressure", 4);
            Assert.Equal("5.21", Find<ListView>(form, "listView1").Items[0].SubItems[1].Text);
        }

        [Fact]
        public void RenamedFluidReplacesItsFile()
        {
            Form4 editor = NewFluid("Test oil", "10", "90");
            Assert.True(editor.SaveMedium(), editor.lastError);
            string file = editor.FileName;

            PhisicFeatureManager manager = new PhisicFeatureManager();
            MyManagerMedium medium = new MyManagerMedium();
            Assert.True(medium.ReadXML(file));
            Form4 again = new Form4();
            again.SetManager(ref manager);
            again.SetMedium(medium, file);
            again.Show();
            Fill(again, "textBoxName", "Test oil 2");
            Assert.True(again.SaveMedium(), again.lastError);

            Assert.False(File.Exists(file));
            Assert.Single(Directory.GetFiles(ls.GetMediumFolder(), "*.xml"));
            Assert.True(medium.ReadXML(again.FileName));
            Assert.Equal("Test oil 2", medium.Name);
            Assert.Equal(new double[] { 900, 860 }, medium.GetMedium(0).Y);
        }

        [Fact]
        public void EmptyNameAndReversedRangeAreRefused()
        {
            Form4 editor = NewFluid("", "10", "90");
            Assert.False(editor.SaveMedium());
            Assert.Equal(ls.Translate("message", "Название среды должно состоять как минимум из 2-х символов"), editor.lastError);
            Fill(editor, "textBoxName", "Test oil", "textBoxMinT", "90", "textBoxMaxT", "10");
            Assert.False(editor.SaveMedium());
            Assert.Equal(ls.Translate("message", "Температурный режим задан не корректно"), editor.lastError);
            Assert.Empty(Directory.GetFiles(ls.GetMediumFolder(), "*.xml"));
        }
    }
}
