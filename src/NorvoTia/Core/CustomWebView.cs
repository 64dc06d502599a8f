/*
 * Adds a bindable string Url property to the Xamarin.Forms WebView, stored through the bindable
 * property system.
 */
using Xamarin.Forms;

namespace NorvoTia.Core
{
    public class CustomWebView : WebView
	{
		/// <summary>
		/// The default value is null until the property is bound or set.
		/// </summary>
		public static readonly BindableProperty UrlProperty =
			BindableProperty.Create(
				propertyName: "Url",
				returnType: typeof(string),
				declaringType: typeof(CustomWebView),
				defaultValue: default(string));

		public string Url
		{
			get { return (string)GetValue(UrlProperty); }
			set { SetValue(UrlProperty, value); }
		}
	}
}
