using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// описание передаваемого файла
    /// </summary>
    [Serializable]
    public class cFile
    {
        public string FileName;
        public string FileExtension;
        public long FileLength;
    }
}
