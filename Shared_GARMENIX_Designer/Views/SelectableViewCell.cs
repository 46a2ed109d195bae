/*
 * ViewCell subclass that adds a bindable SelectedBackgroundColor property. This class only stores
 * the value and never applies it to the cell.
 */
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer.Views
{
    public class SelectableViewCell : ViewCell
    {
        /// <summary>
        /// Defaults to Color.Default, and binds one way, from the source to the cell.
        /// </summary>
        public static readonly BindableProperty SelectedBackgroundColorProperty = BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(SelectableViewCell), Color.Default, BindingMode.OneWay);
        public Color SelectedBackgroundColor
        {
            get
            {
                return (Color)GetValue(SelectedBackgroundColorProperty);
            }
            set
            {
                SetValue(SelectedBackgroundColorProperty, value);
            }
        }
    }
}
