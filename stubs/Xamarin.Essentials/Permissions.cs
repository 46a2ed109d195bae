// Stand-in for the Android side of Xamarin.Essentials: Platform.Init and the runtime permissions. The
// phone's user allows each request for a permission that the app's AndroidManifest.xml declares.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Empty in this stub, unlike Xamarin.Essentials, where Init keeps the activity that later
    /// Essentials calls, permission requests among them, need.
    /// </summary>
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, PermissionStatus> answers = new Dictionary<string, PermissionStatus>();

        /// <summary>
        /// Gives Unknown until RequestAsync has answered, unlike Xamarin.Essentials, whose check
        /// asks Android and gives Granted or Denied.
        /// </summary>
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return Task.FromResult(Status(new TPermission().AndroidPermission));
        }

        /// <summary>Asks the user once; the answer is kept for the life of the app.</summary>
        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            var name = new TPermission().AndroidPermission;
            if (Status(name) == PermissionStatus.Unknown)
            {
                answers[name] = Declared(name) ? PermissionStatus.Granted : PermissionStatus.Denied;
            }
            return Task.FromResult(Status(name));
        }

        static PermissionStatus Status(string name)
        {
            if (name == null)
            {
                return PermissionStatus.Granted;
            }
            return answers.TryGetValue(name, out var status) ? status : PermissionStatus.Unknown;
        }

        static bool Declared(string name)
        {
            var manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml"));
            return manifest.Root.Elements("uses-permission").Any(element => (string)element.Attribute(android + "name") == name);
        }

        public abstract class BasePermission
        {
            /// <summary>The Android permission that this one needs, or none.</summary>
            internal abstract string AndroidPermission { get; }
        }

        public class StorageWrite : BasePermission
        {
            internal override string AndroidPermission => "android.permission.WRITE_EXTERNAL_STORAGE";
        }

        public class Photos : BasePermission
        {
            internal override string AndroidPermission => null;
        }
    }
}
