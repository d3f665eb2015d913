/*
 * Creates or reuses a named folder under a GroupInformation directory in the application's base
 * directory, and deletes a file only when it exists.
 */
using System;
using System.IO;

namespace EPassportDeclare.Codes
{
    class IOHelper
    {
        public static string CreateFolder(string folderName)
        {
            //在应用程序目录下创建GroupInformation文件夹
            string baseFolder = AppDomain.CurrentDomain.BaseDirectory + @"GroupInformation\";
            // baseFolder already ends in a backslash, so folderName is appended directly.
            string groupFolder = baseFolder + folderName;
            if (!Directory.Exists(groupFolder))
            {
                Directory.CreateDirectory(groupFolder);
            }

            return groupFolder;
        }

        public static void DeleteFile(string sFile)
        {
            if (System.IO.File.Exists(sFile))
            {
                System.IO.File.Delete(sFile);
            }
        }
    }
}
