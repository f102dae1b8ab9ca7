/*
 * Reads a setting file and a correction file named on the command line into SettingVal and
 * CorrectionVal with XmlSerializer, falling back to their Init defaults when a file does not
 * exist. Each object is then printed field by field and serialized back to its own path, so a
 * missing file is created and an existing one is rewritten in the current format. A wrong argument
 * count, or any exception during load, print or save, makes Main return 1.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Analizer
{
    /// <summary>
    /// Example caller of SettingVal and CorrectionVal (see README.md).
    /// </summary>
    public class Program {
        //=================================
        // Main
        //---------------------------------
        public static int Main(string[] args){
            int returnVal = 0;
            if (args.Length != 2){
                Console.WriteLine("usage: AnalizerExample.exe SETTING.xml CORRECTION.xml");
                return 1;
            }
            try{
                SettingVal setting = new SettingVal();
                CorrectionVal correction = new CorrectionVal();
                // Only existence is checked; a file that exists but holds invalid XML throws from
                // Deserialize and ends in the catch block.
                if (File.Exists(args[0])){
                    setting = (SettingVal)Load(typeof(SettingVal), args[0]);
                }else{
                    setting.Init();
                }
                if (File.Exists(args[1])){
                    correction = (CorrectionVal)Load(typeof(CorrectionVal), args[1]);
                }else{
                    correction.Init();
                }
                ShowAndSave(setting, args[0]);
                ShowAndSave(correction, args[1]);
                setting.Dispose();
                correction.Dispose();
            }catch(Exception ex){
                Console.WriteLine(ex.Message);
                returnVal = 1;
            }
            return returnVal;
        }

        //=================================
        // Load from an XML file
        //---------------------------------
        private static object Load(Type type, string path){
            using (StreamReader sr = new StreamReader(path)){
                return new XmlSerializer(type).Deserialize(sr);
            }
        }

        //=================================
        // Print every field as "name = value", then save to the XML file
        //---------------------------------
        private static void ShowAndSave(object val, string path){
            Console.WriteLine("[" + path + "]");
            foreach (var f in val.GetType().GetFields()){
                Console.WriteLine(f.Name + " = " + f.GetValue(val));
            }
            // StreamWriter truncates an existing file, so this output replaces whatever Load read
            // earlier from the same path.
            using (StreamWriter sw = new StreamWriter(path)){
                new XmlSerializer(val.GetType()).Serialize(sw, val);
            }
        }
    }
}
