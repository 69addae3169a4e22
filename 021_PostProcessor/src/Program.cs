/*
 * Copies the .license files from the publish folder named by the first argument into a data folder
 * under common application data, but only while Business_Attendant.license is absent there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace PostProcessor
{
    public class Program
    {
        static void Main(string[] args)
        {


            try
            {
                // With no arguments this throws, and the catch below reports it.
                string publishFolder = args[0];

                string ApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VALDENO\\Business Attendant\\Data\\";


                if (!Directory.Exists(ApplicationData))
                {
                    Directory.CreateDirectory(ApplicationData);
                }



                DirectoryInfo Pub_FolInf = new DirectoryInfo(publishFolder);
                DirectoryInfo AppData__Inf = new DirectoryInfo(ApplicationData);

                Boolean CopyFiles = false;
                if (!File.Exists(AppData__Inf.FullName + "\\Business_Attendant.license"))
                {
                    CopyFiles = true;
                }



                if (CopyFiles)
                {


                    foreach (FileInfo fInfo in Pub_FolInf.GetFiles("*.license"))
                    {
                        // The main license file itself is never copied from here.
                        if (!fInfo.Name.Equals("Business_Attendant.license",
                                                    StringComparison.InvariantCultureIgnoreCase))
                        {
                            // With overwrite off, a file already in the data folder throws, which
                            // stops the loop and leaves later files uncopied.
                            fInfo.CopyTo(AppData__Inf.FullName + "\\" + fInfo.Name, false);
                        }
                    }


                }



            }
            catch (Exception downEx)
            {
                // Any failure shows only its message, with no retry.
                MessageBox.Show(downEx.Message);
            }
        }
    }
}
