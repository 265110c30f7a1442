/*
 * Gives access to a firmware binary embedded in the SystemSoftware assembly, which is loaded from
 * the directory of the executing assembly. It can hand back the raw stream or build a version
 * string from its header. Callers use one shared instance, created on first access.
 */
using System;
using System.IO;
using System.Reflection;

namespace CommonLibrary.SystemSoftware
{
    public class FirmwareManager
    {
        //Singleton
        private static FirmwareManager instance;

        public static FirmwareManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FirmwareManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it; it is null if the resource is
        /// absent.
        /// </summary>
        public Stream LoadResourceFile()
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "CommonLibrary.SystemSoftware.dll";

            return Assembly.LoadFrom(path).GetManifestResourceStream("CommonLibrary.SystemSoftware.Resources.KW2D.bin");
        }

        public string GetBinFileVersion()
        {
            string firmwareVersion = string.Empty;

            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "CommonLibrary.SystemSoftware.dll";

            using (Stream stream = Assembly.LoadFrom(path).GetManifestResourceStream("CommonLibrary.SystemSoftware.Resources.KW2D.bin"))
            {
                // Only the first nine header bytes are read; bytes 6 to 8 hold the version.
                byte[] infoDataArray = new byte[9];
                stream.Read(infoDataArray, 0, infoDataArray.Length);
                // Each byte becomes unpadded lowercase hex, so 0x01, 0x0A, 0x10 gives "1.a.10".
                firmwareVersion = string.Format("{0}.{1}.{2}", Convert.ToString(infoDataArray[6], 16), Convert.ToString(infoDataArray[7], 16), Convert.ToString(infoDataArray[8], 16));
            }

            return firmwareVersion;
        }
    }
}
