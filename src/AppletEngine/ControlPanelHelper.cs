/*
 * Finds .cpl files in a folder and turns each into a loaded AppletLibrary. It also defines the
 * CPLINFO record, which holds three resource ids and one pointer-sized data field.
 */
using System;
using System.Collections.Generic;

using System.IO;

namespace AppletEngine
{
    public struct CPLINFO
    {
        #region Public Field Members

        public int IconResourceId;
        public int NameResourceId;
        public int InformationResourceId;
        public IntPtr AppletDefinedData;

        #endregion

        public override string ToString()
        {
            // The data pointer is printed in hexadecimal through ToInt64, so it formats the same
            // way in 32-bit and 64-bit processes.
            return string.Format("IconResourceId: {0}, NameResourceId: {1}, InformationResourceId: {2}, AppletDefinedData: {3}", 
                                 this.IconResourceId.ToString(), 
                                 this.NameResourceId.ToString(), 
                                 this.InformationResourceId.ToString(),
                                 this.AppletDefinedData.ToInt64().ToString("X"));
        }
    }

    public class ControlPanelHelper
    {
        public static AppletLibrary[] CreateApplets(FileInfo[] files)
        {
            List<AppletLibrary> applets = new List<AppletLibrary>();

            foreach (FileInfo aFile in files)
            {
                // A file that throws while being found, loaded, resolved or initialized is skipped
                // without notice. The returned array can therefore be shorter than files: of three
                // files where the second fails, two libraries come back.
                try
                {
                    AppletLibrary applet = new AppletLibrary(aFile.FullName);
                    applets.Add(applet);
                }
                catch (Exception)
                {
                }
            }

            return applets.ToArray();
        }

        public static FileInfo[] FindAppletLibraries(string path, SearchOption aOption)
        {
            DirectoryInfo aDI = new DirectoryInfo(path);

            if (aDI != null)
                return aDI.GetFiles("*.cpl", aOption);

            return new FileInfo[0];
        }
    }
}
