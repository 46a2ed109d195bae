using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;

namespace PriveNex.MarkupExtensions
{
    /// <summary>
    /// Embedded image extension.
    /// https://developer.xamarin.com/guides/xamarin-forms/xaml/xamlc/
    /// https://forums.xamarin.com/discussion/comment/260667/#Comment_260667
    /// </summary>
    [ContentProperty("ResourceId")]
    public class EmbeddedImage : IMarkupExtension
    {
        /// <summary>
        /// Gets or sets the resource identifier.
        /// </summary>
        /// <value>The resource id.</value>
        public string ResourceId { get; set; }

        /// <summary>
        /// Provides the value.
        /// </summary>
        /// <returns>The value.</returns>
        /// <param name="serviceProvider">Service provider.</param>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Null, empty or whitespace-only ids give null instead of passing a blank name to
            // FromResource.
            if (string.IsNullOrWhiteSpace(ResourceId))
                return null;
            // ResourceId must be the full embedded resource name, such as the ids used in
            // RingMenu.
            return ImageSource.FromResource(ResourceId);
        }
    }
}
