/*
 * Builds one composite image from the user's current selections by loading each selection as an
 * embedded PNG and stacking the images with SkiaSharp. The constructor takes the selection list
 * from Shared_App. CompositeImages briefly puts the academy background path at the front of that
 * list, turns each entry into a manifest resource name, decodes it, and hands the bitmaps to
 * MergeImages. It then removes the background entry again. MergeImages sizes the canvas from the
 * first bitmap, draws every bitmap at the origin so that later ones cover earlier ones, takes a
 * snapshot, and disposes the bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SkiaSharp;
using System.Reflection;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer.Models
{
    public class ImageLayerClass
    {
        /// <summary>
        /// Filled once by the constructor; CompositeImages adds an entry at index 0 and removes it
        /// before returning.
        /// </summary>
        List<string> User_Selections_list = new List<string>();
        public ImageLayerClass()
        {
           User_Selections_list = Shared_App.get_selection_list();
        }
        public SKImage CompositeImages()
        {
            var _assembly = GetType().GetTypeInfo().Assembly;
            var HomeAssembly = Shared_App.getCallingAssembly();
            var _academy = Shared_App.getAcademy();
            List<SKBitmap> images = new List<SKBitmap>();
            string resourceID = null;

            // Putting the background first makes it the bottom layer and makes its size the canvas
            // size in MergeImages. With academy "USNA", the entry ends in
            // ".DesignerImages.USNA_background".
            User_Selections_list.Insert(0, Shared_App.getDesigner() + ".DesignerImages." + _academy + "_background");

            foreach (string item in User_Selections_list)
            {
                // Null entries are skipped and add no layer.
                if (item != null)
                {
                    // Whitespace is stripped, so "PaveTops.Pave Top WG" resolves to
                    // "Shared_GARMENIX_Designer.PaveTops.PaveTopWG.png".
                    string key = Regex.Replace(item, @"\s", "");
                    // parts[0] is the text before the first dot, which decides which assembly
                    // supplies the resource.
                    String[] parts = key.Split('.');
                    System.IO.Stream _resource = null;
                    
                    // Paths that already start with one of these assembly prefixes are used as
                    // they are, the landing app's from its own calling assembly. All others get the
                    // shared prefix.
                    if (parts[0] == "Shared_GARMENIX_Designer" || parts[0] == "GARMENIX_Designer_Land"  )
                    {
                        resourceID = key + ".png";
                        _resource = (parts[0] == "GARMENIX_Designer_Land" ? HomeAssembly : _assembly).GetManifestResourceStream(resourceID);
                    }
                    else
                    {
                        resourceID = "Shared_GARMENIX_Designer." + key + ".png";
                        _resource = _assembly.GetManifestResourceStream(resourceID);
                    }

                    // Passing true makes the Skia stream dispose the underlying manifest stream
                    // when the using block ends.
                    using (var resource = new SKManagedStream(_resource, true))
                    {
                        SKBitmap item_overlay = SKBitmap.Decode(resource);
                        images.Add(item_overlay);

                    }
                }
            }

            SKImage image = MergeImages(images);
            // Removes the background entry added at the start, so repeated calls don't stack up
            // backgrounds.
            User_Selections_list.RemoveAt(0);
            return image;
        }
        public SKImage MergeImages(List<SKBitmap> images)
        {
            SKImage image = null;

            // The canvas takes the first bitmap's size, so the list must not be empty, and larger
            // layers are clipped to it.
            int width = images[0].Width;
            int height = images[0].Height;
            try
            {
                using (var surface = SKSurface.Create(new SKImageInfo(width, height)))
                {
                    var canvas = surface.Canvas;
                    canvas.Clear(SKColors.Transparent);
                    // x and y are never changed, so every layer is drawn at the top-left corner at
                    // its own size.
                    int x = 0, y = 0;

                    foreach (var item in images)
                    {
                        canvas.DrawBitmap(item, SKRect.Create(x, y, item.Width, item.Height));
                    }

                    // The snapshot has to be taken inside the using block, before the surface is
                    // disposed.
                    image = surface.Snapshot();    
                }  
            }
            finally
            {
                // The bitmaps are disposed even if drawing throws; the caller owns the returned
                // SKImage.
                foreach (var bitmap in images)
                {
                    bitmap.Dispose();
                }
            }
            return image;
        }

    }

}
