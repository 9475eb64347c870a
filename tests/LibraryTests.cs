using System.Collections;
using System.IO;
using System.Xml.Serialization;
using LanguageSwitcher;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void WaterPropertiesComeFromTheManager()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            PrimaryFeature water = manager.water;
            Assert.InRange(water.Ro(20, 0), 995, 1000);
            Assert.InRange(water.Cp(20, 0), 4150, 4200);
            Assert.True(water.Ro(90, 0) < water.Ro(20, 0));
        }

        [Fact]
        public void HeatFlowConvertsBetweenUnits()
        {
            Assert.Equal(1162.79, MeasureConverter.ConvertQ(1, QMeasure.Gcal, QMeasure.kWat), 2);
            Assert.Equal(1000, MeasureConverter.ConvertQ(1, QMeasure.Mwat, QMeasure.kWat), 6);
        }

        [Fact]
        public void ExchangerListGoesThroughXmlSerializerAndBack()
        {
            HotExchanger he = new HotExchanger();
            he.Name = "HH 04";
            he.Dns = new double[] { 0.05, 0.065 };
            he.PlateMaterialDictionary = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            he.PlateMaterialDictionary.Add((PlateMaterialAndGasketKeys)0, "b1f6d3c2-0000-4000-8000-000000000001");
            he.DictionaryDeltaP.Add("AISI 316", new double[] { 0.4, 0.5 });
            he.PlateThicknesses[16].AddRange(new double[] { 0.5, 0.6 });
            he.ArrayListHotRecords.Add(new HotRecord());
            ArrayList list = new ArrayList { he };
            XmlSerializer serializer = new XmlSerializer(typeof(ArrayList), new[] { typeof(HotExchanger), typeof(HotRecord) });
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, list);

            ArrayList back = (ArrayList)serializer.Deserialize(new StringReader(writer.ToString()));
            HotExchanger read = (HotExchanger)back[0];
            Assert.Equal("HH 04", read.Name);
            Assert.Equal("b1f6d3c2-0000-4000-8000-000000000001", read.PlateMaterialDictionary[(PlateMaterialAndGasketKeys)0]);
            Assert.Equal(new double[] { 0.4, 0.5 }, read.DictionaryDeltaP["AISI 316"]);
            Assert.Equal(0.6, (double)read.PlateThicknesses[16][1]);
        }

        [Fact]
        public void MainWindowTextsAndPicturesAreThere()
        {
            LangSwitcher ls = new LangSwitcher(0);
            Assert.Equal("Расчетная программа", ls.GetValue("frmMain_caption"));
            Assert.NotNull(ls.GetImageValue("frmMain_pic_button1"));
        }
    }
}
