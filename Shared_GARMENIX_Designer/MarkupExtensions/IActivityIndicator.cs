/*
 * Platform contract for showing a busy indicator asynchronously and hiding it synchronously.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer.MarkupExtensions
{
    public interface IActivityIndicator
    {
        Task ShowActivityIndicator();
        void HideActivityIndicator();
    }
}
