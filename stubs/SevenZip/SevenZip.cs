// Stand-in for SevenZipSharp (namespace SevenZip), which is not served and whose native 7z.dll
// cannot load here. It holds only the members that 002_CalveNex (AMDDecompresser) calls, and hands
// listing and extraction to the managed SharpCompress package (7z, zip, rar, tar ...).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace SevenZip
{
    public class SevenZipCompressor
    {
        /// <summary>
        /// SevenZipSharp loads 7z.dll from this path. SharpCompress is managed and needs no native
        /// library, so nothing is loaded.
        /// </summary>
        public static void SetLibraryPath(string libraryPath)
        {
        }
    }

    /// <summary>One entry of the archive table: its path inside the archive and its position there.</summary>
    public struct ArchiveFileInfo
    {
        /// <summary>Path inside the archive, with backslashes as 7z.dll gives it on Windows.</summary>
        public string FileName { get; set; }

        /// <summary>Position in ArchiveFileData, the index that ExtractFiles takes.</summary>
        public int Index { get; set; }
    }

    public class FileInfoEventArgs : EventArgs
    {
    }

    public sealed class SevenZipExtractor : IDisposable
    {
        private readonly IArchive _archive;
        private readonly List<IArchiveEntry> _entries;
        private long? _unpackedSize;

        public SevenZipExtractor(string archiveFullName)
        {
            _archive = ArchiveFactory.Open(archiveFullName, null);
            _entries = _archive.Entries.ToList();
            var data = new List<ArchiveFileInfo>(_entries.Count);
            for (int i = 0; i < _entries.Count; i++)
            {
                data.Add(new ArchiveFileInfo { FileName = _entries[i].Key.Replace('/', '\\').TrimEnd('\\'), Index = i });
            }
            ArchiveFileData = new ReadOnlyCollection<ArchiveFileInfo>(data);
        }

        /// <summary>Occurs before each file is unpacked.</summary>
        public event EventHandler<FileInfoEventArgs> FileExtractionStarted;

        /// <summary>Occurs when an ExtractFiles or ExtractArchive call has unpacked everything it was asked for.</summary>
        public event EventHandler<EventArgs> ExtractionFinished;

        public ReadOnlyCollection<ArchiveFileInfo> ArchiveFileData { get; }

        /// <summary>Total size of the files being unpacked; -1 before the first extraction, as in SevenZipSharp.</summary>
        public long UnpackedSize
        {
            get { return _unpackedSize ?? -1; }
        }

        /// <summary>Unpacks the entries at the given ArchiveFileData indexes into directory, keeping their paths.</summary>
        public void ExtractFiles(string directory, params int[] indexes)
        {
            Extract(directory, indexes.OrderBy(i => i).Select(i => _entries[i]).ToList());
        }

        /// <summary>Unpacks every entry into directory, keeping the paths of the archive.</summary>
        public void ExtractArchive(string directory)
        {
            Extract(directory, _entries);
        }

        private void Extract(string directory, List<IArchiveEntry> entries)
        {
            _unpackedSize = entries.Where(e => !e.IsDirectory).Sum(e => e.Size);
            var options = new ExtractionOptions { Overwrite = true };
            if (_archive.IsSolid)
            {
                // A solid block is decoded once from front to back rather than once per file.
                var keys = new HashSet<string>(entries.Select(e => e.Key));
                using (IReader reader = _archive.ExtractAllEntries())
                {
                    while (reader.MoveToNextEntry())
                    {
                        if (keys.Contains(reader.Entry.Key))
                        {
                            Write(directory, reader.Entry, target => reader.WriteEntryToFile(target, options));
                        }
                    }
                }
            }
            else
            {
                foreach (IArchiveEntry entry in entries)
                {
                    Write(directory, entry, target => entry.WriteToFile(target, options));
                }
            }
            ExtractionFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Creates a directory entry, or raises FileExtractionStarted and writes a file entry under directory.</summary>
        private void Write(string directory, IEntry entry, Action<string> writeFile)
        {
            string target = Path.Combine(directory, entry.Key.Replace('\\', '/').TrimEnd('/').Replace('/', Path.DirectorySeparatorChar));
            if (entry.IsDirectory)
            {
                Directory.CreateDirectory(target);
                return;
            }
            FileExtractionStarted?.Invoke(this, new FileInfoEventArgs());
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            writeFile(target);
        }

        public void Dispose()
        {
            _archive.Dispose();
        }
    }
}
