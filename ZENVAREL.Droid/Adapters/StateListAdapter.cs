/*
 * Supplies spinner rows for a list of State entries and falls back to a built-in default list when
 * none is given. The static constructor builds that list once per process from StatesHelper and
 * inserts a "(select state)" entry with an empty id at position 0. Every adapter created with null
 * shares that same list instance. Both view methods set the row text to the state's Name and reuse
 * recycled TextViews.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

using ZENVAREL.Droid.Support;
using ZENVAREL.Droid.Entities;
using System.Collections;

namespace ZENVAREL.Droid.Adapters
{
    public class StateListAdapter : ArrayAdapter<State>
    {
        private IList<State> items;
        private Activity context;

        private static IList<State> _defaultStates;

        public StateListAdapter(Activity context, IList<State> items)
            : base(context, Android.Resource.Layout.SimpleSpinnerItem, items ?? _defaultStates)
        {
            this.context = context;
            this.items = items ?? _defaultStates;
        }

        static StateListAdapter()
        {
            _defaultStates = new List<State>(StatesHelper.GetStates());
            _defaultStates.Insert(0, new State("", "(select state)"));
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var state = this.items[position];

            var view = (TextView)(convertView ?? context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleSpinnerDropDownItem, null));
            view.Text = state.Name;
            return view;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var state = this.items[position];

            // Inflating with the parent but without attaching to it applies the parent's layout
            // parameters to the row.
            var view = (TextView)(convertView ?? context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleSpinnerItem, parent, false));
            view.Text = state.Name;
            return view;
        }
    }
}
