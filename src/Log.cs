using System;
using System.IO;
using System.Reflection;

namespace Omnilink
{
    ///<summary> class Log
    /// Send all errors and exception to a texte file located in log folder in program folder
    /// @version 0.1
    /// </summary>
    public class Log
    {
        ///<summary> addline
        /// Send the message line to the log file
        /// @version 0.1
        /// <param name="errorMessage"> Error Message</param>
        /// 
        /// <param name="level"> error or warning</param>
        /// <example> Log.addline("erro","FormBlig")</example>
        ///</summary>
        ///
        public static void addline(string errorMessage, string className,string level="erreur" )
        {
            // Every failure, including a missing folder permission, is swallowed so that logging
            // never throws back into the caller.
            try
            {
                // The date is read once here, so the file name comes from that moment even if the
                // day changes before the line is written.
                DateTime theDate = System.DateTime.Now;

                string dateFormated = String.Format("{0:yyyy-MM-dd}", theDate);

                // The yyyy-MM-dd format gives one file per day, for example 2024-03-07.log.
                string fileName = String.Format("{0}.log", dateFormated);
                fileName = fileName.Replace("/", "-");
                // The folder is resolved from the entry assembly's location, not the working
                // directory, so the log lands beside the executable wherever it is launched from.
                String pathFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\data\\log\\";
                String pathFile = String.Format("{0}{1}", pathFolder, fileName);

                if (!Directory.Exists(pathFolder))
                {
                    Directory.CreateDirectory(pathFolder);
                }

                // StreamWriter with append set to true creates the file anyway, so this
                // pre-creation only matters if the write path changes.
                if (!File.Exists(pathFile))
                {  
                    FileStream fs = File.Create(pathFile);
                    fs.Close();
                }

                using (StreamWriter writer = new StreamWriter(pathFile, true))
                {
                    // The timestamp here is read again, so it can differ slightly from the date
                    // used in the file name.
                    writer.WriteLine(String.Format("[{0} SUR {1}] : {2}", System.DateTime.Now, className, errorMessage));
                }
            }
            catch(Exception)
            {
            }
        }
    }
}// end namespace
