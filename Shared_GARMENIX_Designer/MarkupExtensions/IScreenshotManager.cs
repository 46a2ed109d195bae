/*
 * Platform contract for taking a screenshot, reporting a boolean result through a callback instead
 * of a Task.
 */
using System;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer.MarkupExtensions
{
    public interface IScreenshotManager
    {
        void CaptureAsync(Action<bool> callback);
    }
}
