using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// Two-stage DHW (Form11) with its result window frmGVS and its load-split panel. The forms
    /// are shown as the main window shows Form11 (manager, prices, Show); message boxes are
    /// answered by a timer. Run under a display (xvfb-run) like the program.
    /// </summary>
    public class TwoStageTests : TestBase
    {
        /// <summary>
        /// Form11 with a heat-point duty it accepts: network water 70 °C, 10 t/h; tap water 5 → 60 °C,
        /// 5 t/h; no second network stream.
        /// </summary>
        private static Form11 ShowForm11(params object[] schemes)
        {
            Form11 form = Open<Form11>();
            Fill(form, "txtT1", 70, "txtG", 10, "txtGco", 0, "txtB1", 5, "txtT3", 60, "txtGgvs", 5, "checkAllowChange", false);
            Fill(form, schemes);
            Find<QPanel.QPanelControl>(form, "m_ctrlQPanel").VariantIndex = 2;
            return form;
        }

        private static frmGVS Search(Form11 form)
        {
            Click(form, "button2");
            return Application.OpenForms.OfType<frmGVS>().Single();
        }

        /// <summary>The model (series and size) of a row of a list, by default the selected one.</summary>
        private static string Model(frmGVS gvs, string list, int row = -1)
        {
            ListView lv = Find<ListView>(gvs, list);
            string text = (row < 0 ? lv.SelectedItems[0] : lv.Items[row]).SubItems[1].Text;
            return string.Join("-", text.Split('-').Take(2));
        }

        [Fact]
        public void EachSchemeShowsTheExchangersOfItsStages()
        {
            frmGVS gvs = Search(ShowForm11("checkBox1", true, "checkBox2", true, "checkBox3", true));
            Assert.Empty(Boxes);
            foreach (string list in new[] { "listTwoSteps0", "listTwoSteps1", "listMonoblock0", "listMonoblock1", "listLowReverse0" })
            {
                ListView lv = Find<ListView>(gvs, list);
                Assert.True(lv.Items.Count > 0, list);
                ListViewItem first = lv.Items[0];
                Assert.True(double.Parse(first.SubItems[3].Text) > 0, list);          // surface
                Assert.Contains("/", first.SubItems[6].Text);                         // pressure drops hot / cold
                Assert.Equal("100", first.SubItems[2].Text);                          // cheapest first, as Form9
            }
            Assert.True(Find<Button>(gvs, "button1").Enabled);
            // The stage loads Form11 computed: 65 % of the 320.8 kW on stage 1 as the panel says.
            Assert.Equal("Ст. 2: " + 112.3 + " кВт (35 %)    Ст. 1: " + 208.5 + " кВт (65 %)", Find<Label>(gvs, "loadsTwoSteps").Text);
            // A monoblock pair is one model in both stages.
            Assert.Equal(Model(gvs, "listMonoblock0"), Model(gvs, "listMonoblock1"));
            // A monoblock model chosen in Form11 is where the list starts.
            string chosen = Model(gvs, "listMonoblock0", 2);
            gvs.monoblockIndex = Utility.KitConstant.monoShift;
            gvs.curMonoIndex = ((Utility.PTO_Name)new Utility.MonoblockList()).GetList().IndexOf(chosen);
            Call(gvs, "FillScheme", Field(gvs, "m_mono"));
            Assert.Equal(chosen, Model(gvs, "listMonoblock0"));
        }

        [Fact]
        public void SplitPanelMovesLoadBetweenTheStages()
        {
            Form11 form = ShowForm11();
            QPanel.QPanelControl panel = Find<QPanel.QPanelControl>(form, "m_ctrlQPanel");
            double b11 = Number(form, "txtB11"), t11 = Number(form, "txtT11");

            Find<TextBox>(panel, "txtQ1").Text = "75";
            Assert.Equal(25, panel.Q2);
            // More load on stage 1 heats the tap water further there and leaves less to stage 2,
            // which then cools the network water less.
            Assert.True(Number(form, "txtB11") > b11);
            Assert.True(Number(form, "txtT11") > t11);

            Fill(form, "checkBox1", true, "checkBox2", false, "checkBox3", false);
            Assert.Matches(@"\(25 %\) .*\(75 %\)$", Find<Label>(Search(form), "loadsTwoSteps").Text);

            // A split that leaves a stage nothing is refused before any search.
            Find<TextBox>(panel, "txtQ1").Text = "100";
            Assert.False(panel.IsValid());
            Assert.False(Find<Button>(form, "button2").Enabled);
        }

        [Fact]
        public void ASecondSearchInTheSameWindowShowsOnlyItsOwnSolutions()
        {
            // Form11's own inputs with Gгвс 4 t/h: the cheapest exchangers of the stages differ.
            Form11 form = Open<Form11>();
            Fill(form, "txtGgvs", 4, "checkBox3", true);
            frmGVS gvs = Search(form);
            Assert.NotEqual(Model(gvs, "listTwoSteps0"), Model(gvs, "listTwoSteps1"));
            Fill(form, "checkBoxSameStages", true);
            Assert.Same(gvs, Search(form));
            Assert.Equal(Model(gvs, "listTwoSteps0"), Model(gvs, "listTwoSteps1"));
            // Without a stage-2 hot pressure drop only the low return has a solution.
            Fill(form, "txtP1", 0);
            Search(form);
            Assert.False(Find<ListView>(gvs, "listTwoSteps0").Parent.Visible);
            Assert.False(Find<ListView>(gvs, "listMonoblock0").Parent.Visible);
            Assert.True(Find<ListView>(gvs, "listLowReverse0").Parent.Visible);
        }

        [Fact]
        public void PrintAndExportStayClosedWhileUnregistered()
        {
            Form11 form = ShowForm11("checkBox1", true, "checkBox3", true);
            form.Autorized = false;
            frmGVS gvs = Search(form);
            Assert.False(Find<Button>(gvs, "button1").Enabled);
            Assert.False(Find<Button>(gvs, "button6").Enabled);
        }

        [Fact]
        public void AnInputOutsideTheLimitsGivesItsMessageInsteadOfAResult()
        {
            Form11 form = ShowForm11("checkBox1", true, "textBoxP", 30);
            Click(form, "button2");
            Fill(form, "textBoxP", 16, "txtT1", 210);
            Click(form, "button2");
            Assert.Equal(2, Boxes.Count);
            Assert.StartsWith(ls.Translate("err", "Ошибка ввода данных"), Boxes[0]);
            Assert.Contains(ls.Translate("err", "Расчетное давление должно находиться в пределах от 1 до 25 атм."), Boxes[0]);
            Assert.Contains(ls.Translate("err", "Температура входа по горячей стороне превосходит 200"), Boxes[1]);
            Assert.Empty(Application.OpenForms.OfType<frmGVS>());
        }
    }
}
