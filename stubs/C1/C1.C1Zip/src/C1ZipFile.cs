// Stand-in for ComponentOne C1.C1Zip (commercial, served by no registry): a zip file whose entries are added from files
// and folders, handed on to System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace C1.C1Zip
{
    public class C1ZipFile : IDisposable
    {
        private readonly ZipArchive archive;
        private readonly C1ZipEntryCollection entries;

        // create true makes a new (empty) zip file, else the file is opened to add to it
        public C1ZipFile(string fileName, bool create)
        {
            var stream = new FileStream(fileName, create ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.ReadWrite);
            archive = new ZipArchive(stream, ZipArchiveMode.Update, false, System.Text.Encoding.UTF8);
            entries = new C1ZipEntryCollection(archive);
        }

        public C1ZipEntryCollection Entries { get { return entries; } }

        public void Dispose()
        {
            archive.Dispose();
        }
    }

    public class C1ZipEntryCollection
    {
        private readonly ZipArchive archive;

        internal C1ZipEntryCollection(ZipArchive archive) { this.archive = archive; }

        // adds a file under its own name
        public void Add(string fileName)
        {
            Put(fileName, Path.GetFileName(fileName));
        }

        // adds the folder's files matching the pattern under the folder's name, with their subfolders when includeSubfolders
        public void AddFolder(string folder, string searchPattern, bool includeSubfolders)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string baseName = Path.GetFileName(root);
            foreach (var f in Directory.GetFiles(root, searchPattern, includeSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
            {
                string rel = f.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                Put(f, (baseName + "/" + rel).Replace('\\', '/'));
            }
        }

        private void Put(string fileName, string entryName)
        {
            var old = archive.GetEntry(entryName);
            if (old != null) old.Delete();
            var entry = archive.CreateEntry(entryName, CompressionLevel.Optimal);
            entry.LastWriteTime = File.GetLastWriteTime(fileName);
            using (var from = File.OpenRead(fileName))
            using (var to = entry.Open())
                from.CopyTo(to);
        }
    }
}
