/*
 * Checks that SettingVal and CorrectionVal round-trip through XmlSerializer, write under fixed
 * uppercase element names, keep constructor defaults for elements an older file lacks, and that
 * Init restores those defaults. The helpers serialize through a temporary file, then deserialize
 * from the captured text so the raw XML can be inspected too.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Analizer
{
    public class SettingTests {
        //=================================
        // Helpers
        //---------------------------------
        private static T SaveAndLoad<T>(T val, out string xml){
            // GetTempFileName creates an empty file; it is deleted once its text has been read, so
            // a passing test leaves nothing behind.
            string path = Path.GetTempFileName();
            using (StreamWriter sw = new StreamWriter(path)){
                new XmlSerializer(typeof(T)).Serialize(sw, val);
            }
            xml = File.ReadAllText(path);
            File.Delete(path);
            // Deserializing from the captured string means the returned object and the xml out
            // value come from the same text.
            return Load<T>(xml);
        }

        private static T Load<T>(string xml){
            using (StringReader sr = new StringReader(xml)){
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
            }
        }

        /// <summary>
        /// Compares public fields only, through object.Equals on boxed values, so properties and
        /// private state are not checked.
        /// </summary>
        private static void AssertSameFields(object expected, object actual){
            foreach (var f in expected.GetType().GetFields()){
                Assert.Equal(f.GetValue(expected), f.GetValue(actual));
            }
        }

        private static SettingVal ChangedSetting(){
            SettingVal val = new SettingVal();
            val.Wave_Generator_Com_Port_No = 3;  val.Analizer_Com_Port_No = 4;
            val.Fix_Freq = 2000;  val.Start_Freq = 100;  val.Stop_Freq = 500;  val.Sweep_Num = 7;
            val.graph_y_min = -80;  val.graph_y_max = 20;
            val.A_ch_Correction_a = 1.5;  val.A_ch_Correction_b = 0.25;
            val.B_ch_Correction_a = 2.5;  val.B_ch_Correction_b = -0.75;
            return val;
        }

        //=================================
        // SettingVal
        //---------------------------------
        [Fact]
        public void SettingValSavesAndLoadsWithFixedTagsAndDefaults(){
            SettingVal val = ChangedSetting();
            string xml;
            AssertSameFields(val, SaveAndLoad(val, out xml));
            // The element names differ from the field names, so these checks catch a changed tag
            // that a plain round trip would not notice.
            Assert.Contains("<FIX_FREQ>2000</FIX_FREQ>", xml);
            Assert.Contains("<SWEEP_START_FREQ>100</SWEEP_START_FREQ>", xml);
            Assert.Contains("<B_CH_CORRECTION_B>-0.75</B_CH_CORRECTION_B>", xml);

            // An older file that lacks tags loads those fields as the constructor's defaults.
            SettingVal old = Load<SettingVal>("<SettingVal><FIX_FREQ>2000</FIX_FREQ></SettingVal>");
            // XmlSerializer runs the constructor before reading elements, so fields without a tag
            // keep its values, such as Stop_Freq 10000 and B_ch_Correction_a 1.
            Assert.Equal(2000, old.Fix_Freq);
            Assert.Equal(10000, old.Stop_Freq);
            Assert.Equal(1, old.B_ch_Correction_a);
        }

        [Fact]
        public void SettingValInitRestoresEveryDefault(){
            SettingVal val = ChangedSetting();
            Assert.Equal(0, val.Init());
            // A freshly constructed SettingVal serves as the list of defaults, so Init and the
            // constructor must assign the same values.
            AssertSameFields(new SettingVal(), val);
            Assert.Equal(0, val.Dispose());
        }

        //=================================
        // CorrectionVal
        //---------------------------------
        [Fact]
        public void CorrectionValSavesAndLoadsWithFixedTagsAndDefaults(){
            CorrectionVal val = new CorrectionVal();
            val.Correction_a = 1.25;  val.Correction_b = -3.5;
            string xml;
            AssertSameFields(val, SaveAndLoad(val, out xml));
            Assert.Contains("<CORRECTION_A>1.25</CORRECTION_A>", xml);
            Assert.Contains("<CORRECTION_B>-3.5</CORRECTION_B>", xml);

            CorrectionVal old = Load<CorrectionVal>("<CorrectionVal><CORRECTION_B>2</CORRECTION_B></CorrectionVal>");
            Assert.Equal(1, old.Correction_a);
            Assert.Equal(2, old.Correction_b);
        }

        [Fact]
        public void CorrectionValInitRestoresEveryDefault(){
            CorrectionVal val = new CorrectionVal();
            val.Correction_a = 1.25;  val.Correction_b = -3.5;
            // Init reports success as 0 and resets Correction_a to 1 and Correction_b to 0.
            Assert.Equal(0, val.Init());
            Assert.Equal(1, val.Correction_a);
            Assert.Equal(0, val.Correction_b);
            Assert.Equal(0, val.Dispose());
        }
    }
}
