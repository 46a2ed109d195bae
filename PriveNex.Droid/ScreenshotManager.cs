/*
 * Captures the current activity's window as a PNG and saves it to the device's picture storage,
 * reporting success or failure through a callback. CaptureAsync shows a loading dialog, then calls
 * CaptureAndSave, which draws the decor view into a bitmap and passes it to SavePictureToDisk. The
 * static Activity property must be set beforehand; without it the callback receives false. Saving
 * depends on the Android version: API 29 and later write through a pending MediaStore entry, while
 * older versions write a file under the app's pictures directory and then register it.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Views;
using Java.Sql;
using Shared_GARMENIX_Designer.MarkupExtensions;

namespace PriveNex.Droid
{
    public class ScreenshotManager : IScreenshotManager
    {
        static Context _context;

        public static void Init(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Supplies both the window to capture and the context used for content resolver access, so
        /// it must be set before any capture.
        /// </summary>
        public static Activity Activity
        { get; set; }

        public async void CaptureAsync(Action<bool> callback)
        {
            // The loading indicator is drawn on the UI thread's next turn, so the capture yields
            // once before it runs, still on the UI thread as drawing the decor view requires. The
            // indicator is dismissed when it is disposed.
            using (UserDialogs.Instance.Loading("Saving...", null, null, true))
            {
                await Task.Yield();
                try
                {
                    CaptureAndSave(callback);
                }
                catch (Exception e)
                {
                    // After the yield a failure no longer reaches the caller's own catch.
                    Console.WriteLine(e.ToString());
                    callback(false);
                }
            }
        }

        public void CaptureAndSave(Action<bool> callback)
        {
            // A missing activity is reported as a failed capture instead of throwing.
            if (Activity == null)
            {
                callback(false);
                return;
            }

            View decorView = Activity.Window.DecorView;

            // The bitmap matches the decor view's current size, and Argb8888 uses four bytes per
            // pixel, so a 1080 by 2340 view needs about 10 MB.
            Bitmap bitmap = Bitmap.CreateBitmap(decorView.Width, decorView.Height, Bitmap.Config.Argb8888);

            Canvas canvas = new Canvas(bitmap);

            // Draws the whole window hierarchy into the bitmap, not just the page content.
            decorView.Draw(canvas);

            SavePictureToDisk(bitmap, callback);
        }

        public void SavePictureToDisk(Bitmap bitmap, Action<bool> callback)
        {
            Context context = Activity;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                ContentValues values = new ContentValues();
                values.Put("mime_type", "image/png");
                values.Put("date_added", DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                values.Put("datetaken", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                values.Put("relative_path", "Pictures/Zenvevia");
                // Marks the entry as pending so other apps ignore it until the PNG is fully
                // written; the flag is cleared after compression.
                values.Put("is_pending", true);

                Android.Net.Uri imagePath = context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);

                if (imagePath != null)
                {
                    using (Stream fos = context.ContentResolver.OpenOutputStream(imagePath))
                    {
                        if (fos != null)
                        {
                            try
                            {
                                // PNG is lossless, so the quality value has no effect.
                                bitmap.Compress(Bitmap.CompressFormat.Png, 100, fos);
                                fos.Close();
                                values.Put("is_pending", false);
                                // Publishing the cleared pending flag makes the image visible, and
                                // only after that is success reported.
                                context.ContentResolver.Update(imagePath, values, null, null);
                                callback(true);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.ToString());
                                callback(false);
                            }
                        }
                        else
                        {
                            callback(false);
                        }
                    }
                }
                else
                {
                    callback(false);
                }
            }
            else
            {
                // An empty child name makes this File refer to the pictures directory itself,
                // which is created if it is missing.
                Java.IO.File newFolder = new Java.IO.File(context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures), "");

                if (!newFolder.Exists())
                {
                    newFolder.Mkdir();
                }

                Java.Util.Date now = new Java.Util.Date();
                // The file name is the timestamp's string form, a date and time, followed by
                // Image.png.
                string fullfilename =  newFolder.AbsolutePath + Java.IO.File.Separator + new Timestamp(now.Time)+ "Image.png";
                Java.IO.File myFile = new Java.IO.File(fullfilename);

                try
                {
                    using (FileStream outs = new FileStream(fullfilename, FileMode.OpenOrCreate))
                    {
                        if (outs != null)
                        {
                            bitmap.Compress(Bitmap.CompressFormat.Png, 100, outs);
                            outs.Close();
                            ContentValues values = new ContentValues();
                            // Registers the written file by its path so the media store can index
                            // it.
                            values.Put("_data", myFile.AbsolutePath);
                            context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
                            callback(true);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    callback(false);
                }
            }
        }
    }
}
