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
            // The stage-1 duty of separate stages is 65 % of the total as the panel says.
            Assert.Equal(65, gvs.DQ1);
            Assert.Equal(0.65, gvs.Q1 / (gvs.Q1 + gvs.Q2), 6);
            // A monoblock pair is one model in both stages.
            string stage2 = Find<ListView>(gvs, "listMonoblock0").SelectedItems[0].SubItems[1].Text;
            string stage1 = Find<ListView>(gvs, "listMonoblock1").SelectedItems[0].SubItems[1].Text;
            Assert.Equal(string.Join("-", stage2.Split('-').Take(2)), string.Join("-", stage1.Split('-').Take(2)));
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
            frmGVS gvs = Search(form);
            Assert.Equal(75, gvs.DQ1);
            Assert.Equal(25, gvs.DQ2);

            // A split that leaves a stage nothing is refused before any search.
            Find<TextBox>(panel, "txtQ1").Text = "100";
            Assert.False(panel.IsValid());
            Assert.False(Find<Button>(form, "button2").Enabled);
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
