/*
 * Adapts a list of News items for a ListView. For each row it inflates the NewsItem layout and
 * fills in the title, the source and the short publication date. Rows recycled through convertView
 * are reused and overwritten, so every field has to be set on each call.
 */
using System.Collections.Generic;

using Android.App;
using Android.Views;
using Android.Widget;

using ZENVAREL.Core.BL;

namespace ZENVAREL.Droid.Adapters
{
    public class NewsListAdapter : BaseAdapter<News>
    {
        private IList<News> items;
        private Activity context;

        public NewsListAdapter(Activity context, IList<News> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // Row ids come from the News ID, not from the position.
            return this.items[position].ID;
        }

        public override News this[int position]
        {
            get { return this.items[position]; }
        }

        public override int Count
        {
            get { return this.items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var news = this.items[position];
            var view = convertView ?? this.context.LayoutInflater.Inflate(Resource.Layout.NewsItem, null);

            view.FindViewById<TextView>(Resource.Id.news_title).Text = news.Title;
            view.FindViewById<TextView>(Resource.Id.news_source).Text = news.Source;
            // ToShortDateString formats the date by the current culture.
            view.FindViewById<TextView>(Resource.Id.news_date).Text = news.PublicationDateShort.ToShortDateString();

            return view;
        }
    }
}
