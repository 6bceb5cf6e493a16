/*
 * Returns true for every URL, so the WebView drops any link navigation itself.
 */
using Android.Webkit;
using Android.Graphics;
using Android.App;

namespace ZENVAREL.Droid.WebClients
{
	public class NewsDetailsWebViewClient : WebViewClient
	{		
		public override bool ShouldOverrideUrlLoading(WebView view, string url)
		{						
			return true;
		}						
	}
}
