/*
 * Reads and writes whole text files, printing any exception to the console and reporting failure
 * through the return value instead of throwing.
 */
using System.IO;
using System.Text;
using System;


namespace PribeNex.rwFile {
    internal class MFile {

        public static string fileRead(string fname) {
            // The result starts empty, so a file that cannot be read and an empty file both come
            // back as an empty string.
            String tmpStr = "";
            try { 
                using ( StreamReader f = new StreamReader(fname)) {
                    tmpStr = f.ReadToEnd();
                }
            } catch (Exception exp) {
                Console.WriteLine("The file could not be read : " + exp.Message);
            }
            return tmpStr;
        }

        public static bool fileWrite(String fdata, String fname) {
            try {
                // Passing false overwrites any existing file, and Encoding.UTF8 makes the writer
                // emit a byte order mark first.
                using ( StreamWriter output = new StreamWriter(fname, false, Encoding.UTF8) ) {
                    output.Write(fdata);
                    output.Flush();
                }
                return true;
            } catch (Exception exp) {
                Console.WriteLine("The file could not be write:");
                Console.WriteLine(exp.Message); return false;
            }
        }

    }
}
