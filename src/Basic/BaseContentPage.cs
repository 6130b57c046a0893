using Xamarin.Forms;

namespace RangeFinder.Basic
{
    /// <summary>
    /// A page whose BindingContext is its view model of type T.
    /// </summary>
    public class BaseContentPage<T> : ContentPage where T : BaseViewModel
    {
        public T ViewModel => BindingContext as T;
    }
}
