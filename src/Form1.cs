/*
 * Holds the program's persisted settings as public fields that XmlSerializer maps to named XML
 * elements. SettingVal carries two COM port numbers, a fixed frequency, a sweep start, stop and
 * point count, a graph Y range, and an a/b coefficient pair for each of two channels.
 * CorrectionVal carries a single a/b pair. In both classes the constructor and Init assign the
 * same defaults, so calling Init returns an instance to its freshly constructed state, while
 * Dispose releases nothing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Analizer
{
    [System.Serializable]
    public class SettingVal {
        /// <summary>
        /// The element name given here, not the field name, is what appears in the XML, so renaming
        /// a field keeps existing files readable while changing this string does not.
        /// </summary>
        [System.Xml.Serialization.XmlElement("WAVE_GENERATOR_COM_PORT_NO")]
        public int Wave_Generator_Com_Port_No;
        [System.Xml.Serialization.XmlElement("ANALIZER_COM_PORT_NO")]
        public int Analizer_Com_Port_No;
        [System.Xml.Serialization.XmlElement("FIX_FREQ")]
        public int Fix_Freq;
        [System.Xml.Serialization.XmlElement("SWEEP_START_FREQ")]
        public int Start_Freq;
        [System.Xml.Serialization.XmlElement("SWEEP_STOP_FREQ")]
        public int Stop_Freq;
        [System.Xml.Serialization.XmlElement("SWEEP_NUM")]
        public int Sweep_Num;
        [System.Xml.Serialization.XmlElement("GRAPH_Y_MIN")]
        public int graph_y_min;
        [System.Xml.Serialization.XmlElement("GRAPH_Y_MAX")]
        public int graph_y_max;
        /// <summary>
        /// Each channel's pair defaults to a = 1 and b = 0.
        /// </summary>
        [System.Xml.Serialization.XmlElement("A_CH_CORRECTION_A")]
        public double A_ch_Correction_a;
        [System.Xml.Serialization.XmlElement("A_CH_CORRECTION_B")]
        public double A_ch_Correction_b;
        [System.Xml.Serialization.XmlElement("B_CH_CORRECTION_A")]
        public double B_ch_Correction_a;
        [System.Xml.Serialization.XmlElement("B_CH_CORRECTION_B")]
        public double B_ch_Correction_b;

        //=================================
        // Constructor
        //---------------------------------
        public SettingVal(){            
            // XmlSerializer creates the object through this parameterless constructor before
            // reading elements, so any element missing from a file keeps the value set here; keep
            // these values in step with Init.
            try{
                Wave_Generator_Com_Port_No = 0;
                Analizer_Com_Port_No = 0;
                Fix_Freq = 1000;
                Start_Freq = 1000;
                Stop_Freq = 10000;
                Sweep_Num = 10;
                graph_y_min = -60;
                graph_y_max = 10;
                A_ch_Correction_a = 1;
                A_ch_Correction_b = 0;
                B_ch_Correction_a = 1;
                B_ch_Correction_b = 0;
            }catch{
            }
        }

        //=================================
        // 初期化
        //---------------------------------
        public int Init() {
            // Restores the constructor defaults and always returns 0.
            int returnVal = 0;
            try{
                Wave_Generator_Com_Port_No = 0;
                Analizer_Com_Port_No = 0;
                Fix_Freq = 1000;
                Start_Freq = 1000;
                Stop_Freq = 10000;
                Sweep_Num = 10;
                graph_y_min = -60;
                graph_y_max = 10;
                A_ch_Correction_a = 1;
                A_ch_Correction_b = 0;
                B_ch_Correction_a = 1;
                B_ch_Correction_b = 0;
            }catch{
            }
            return returnVal;
        }

        //=================================
        // 終了処理
        //---------------------------------
        public int Dispose(){
            // Releases nothing and always returns 0.
            int    returnVal = 0;
            try{
            }catch{
            }
            return returnVal;
        }

        
    }

    /// <summary>
    /// Serializable holder for one a/b coefficient pair, defaulting to 1 and 0 like the per-channel
    /// pairs in SettingVal.
    /// </summary>
    [System.Serializable]
    public class CorrectionVal{
        [System.Xml.Serialization.XmlElement("CORRECTION_A")]
        public double Correction_a;
        [System.Xml.Serialization.XmlElement("CORRECTION_B")]
        public double Correction_b;

        //=================================
        // Constructor
        //---------------------------------
        public CorrectionVal(){            
            // These values are also what a deserialized object keeps when CORRECTION_A or
            // CORRECTION_B is absent from the XML.
            try{
                Correction_a = 1;
                Correction_b = 0;
            }catch{
            }
        }

        //=================================
        // 初期化
        //---------------------------------
        public int Init() {
            // Resets to the constructor's defaults and always returns 0.
            int returnVal = 0;
            try{
                Correction_a = 1;
                Correction_b = 0;
            }catch{
            }
            return returnVal;
        }

        //=================================
        // 終了処理
        //---------------------------------
        public int Dispose(){
            // Releases nothing; the return value is always 0.
            int    returnVal = 0;
            try{
            }catch{
            }
            return returnVal;
        }
    }
}
