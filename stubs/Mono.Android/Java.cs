// Stand-in for the Java classes that the Android head calls: java.io.File, java.util.Date and
// java.sql.Timestamp (Mono.Android).
using System;
using System.IO;

namespace Java.IO
{
    public class File
    {
        public static readonly string Separator = "/";

        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child))
        {
        }

        public string AbsolutePath { get; }

        public bool Exists()
        {
            return System.IO.File.Exists(AbsolutePath) || Directory.Exists(AbsolutePath);
        }

        public bool Mkdir()
        {
            return Directory.CreateDirectory(AbsolutePath).Exists;
        }
    }
}

namespace Java.Util
{
    public class Date
    {
        /// <summary>Milliseconds since 1970, taken when the date is made.</summary>
        public long Time { get; } = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}

namespace Java.Sql
{
    public class Timestamp
    {
        readonly DateTime time;

        public Timestamp(long time)
        {
            this.time = DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime;
        }

        /// <summary>JDBC's escape format, yyyy-mm-dd hh:mm:ss.fff.</summary>
        public override string ToString()
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }
    }
}
