// Stand-in for Android's Context and the content resolver's media store (Mono.Android). Files go under
// the phone's storage folder, Android.OS.Environment.ExternalStorageDirectory.
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
    public class Context
    {
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        /// <summary>The app's own folder of that type on the phone's storage, made if missing.</summary>
        public Java.IO.File GetExternalFilesDir(string type)
        {
            var folder = Path.Combine(OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android", "data", "files", type);
            Directory.CreateDirectory(folder);
            return new Java.IO.File(folder);
        }
    }

    public class ContentValues
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void Put(string key, object value)
        {
            Values[key] = value;
        }
    }

    /// <summary>
    /// The media store: each insert is a row. A row that names its file by "_data" points at it; any
    /// other row gets a new file in its "relative_path" folder of the phone's storage, and where that
    /// folder cannot be made there is no row: the insert answers null, as Android's does.
    /// </summary>
    public class ContentResolver
    {
        static readonly Dictionary<string, ContentValues> rows = new Dictionary<string, ContentValues>();
        static readonly Dictionary<string, string> files = new Dictionary<string, string>();

        public Net.Uri Insert(Net.Uri uri, ContentValues values)
        {
            var row = Net.Uri.Parse(uri + "/" + (rows.Count + 1));
            if (values.Values.TryGetValue("_data", out var data))
            {
                files[row.ToString()] = (string)data;
            }
            else
            {
                var folder = Path.Combine(OS.Environment.ExternalStorageDirectory.AbsolutePath, (string)values.Values["relative_path"]);
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch (IOException)
                {
                    return null;
                }
                files[row.ToString()] = Path.Combine(folder, "Image" + (rows.Count + 1) + ".png");
            }
            rows[row.ToString()] = values;
            return row;
        }

        public Stream OpenOutputStream(Net.Uri uri)
        {
            return File.Create(files[uri.ToString()]);
        }

        public int Update(Net.Uri uri, ContentValues values, string where, string[] selectionArgs)
        {
            rows[uri.ToString()] = values;
            return 1;
        }
    }
}
