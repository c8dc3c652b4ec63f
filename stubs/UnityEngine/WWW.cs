// Stand-in for Unity's WWW, for the one form the scripts use: "jar:file://archive!/entry" gives the entry's bytes,
// read from the zip archive at once; with no such archive or entry (as here, with no installed package) bytes is empty.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class WWW
    {
        public byte[] bytes { get; private set; } = new byte[0];

        public WWW(string url)
        {
            const string scheme = "jar:file://";
            int bang = url.IndexOf("!/", StringComparison.Ordinal);
            if (!url.StartsWith(scheme, StringComparison.Ordinal) || bang < 0) return;
            string archive = url.Substring(scheme.Length, bang - scheme.Length);
            if (!File.Exists(archive)) return;
            using (ZipArchive zip = ZipFile.OpenRead(archive))
            {
                ZipArchiveEntry entry = zip.GetEntry(url.Substring(bang + 2));
                if (entry == null) return;
                using (Stream s = entry.Open())
                using (MemoryStream m = new MemoryStream())
                {
                    s.CopyTo(m);
                    bytes = m.ToArray();
                }
            }
        }
    }
}
