using System;
using System.IO;
using APS.Modbus;

namespace VALMELIX.Helpers.Clients
{
    /// <summary>
    /// Файл или папка файловой системы терминала (из списка DirRead)
    /// </summary>
    public class FileDirectoryInfo
    {
        /// <summary>
        /// Сначала более новые
        /// </summary>
        public static Comparison<FileDirectoryInfo> SortByDateDesc = (a, b) => b.Date.CompareTo(a.Date);

        /// <summary>
        /// Имя файла без расширения (имя папки - целиком)
        /// </summary>
        public string Name { get; set; }

        public bool IsDirectory { get; set; }

        public DateTime Date { get; set; }

        public long FileSize { get; set; }

        public virtual string ImagePath => null;

        public FileDirectoryInfo(FsProps props)
            : this(props.Size, props.IsDir, props.IsDir ? props.Name : props.ShortName, props.Modified)
        {
        }

        public FileDirectoryInfo(long size, bool isDirectory, string name, DateTime date)
        {
            FileSize = size;
            IsDirectory = isDirectory;
            Name = name;
            Date = date;
        }

        public override string ToString() => Name;
    }
}
