/*
 * Supplies state rows to a list or spinner, each row showing only the state name in the
 * CostListItem layout. When no list is passed in, it builds one from StatesHelper's states with
 * the codes in disabledStates removed. Rows are indexed straight into that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

using ZENVAREL.Droid.Support;
using ZENVAREL.Droid.Entities;

namespace ZENVAREL.Droid.Adapters
{
    public class CostListAdapter : BaseAdapter<State>
    {
        private IList<State> items;
        private Activity context;
        /// <summary>
        /// Field initializers run before the constructor body, so this array is already set when
        /// GetStates is called from the constructor.
        /// </summary>
        private string[] disabledStates = new[] { "AS", "GU", "MH", "MP", "PW", "PR", "VI" };

        public CostListAdapter(Activity context, IList<State> items)
        {
            this.context = context;
            // Only null triggers the filtered default; an empty list is kept as given and yields
            // Count 0.
            this.items = items ?? this.GetStates();
        }

        private IList<State> GetStates()
        {
            // RemoveAll edits a copy, so the list StatesHelper caches for everyone keeps the
            // territories.
            var states =  new List<State>(StatesHelper.GetStates());
            states.RemoveAll(s => this.disabledStates.Contains(s.Id));
            return states;
        }

        /// <summary>
        /// The id is just the position, so it changes whenever the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override State this[int position]
        {
            get { return this.items[position]; }
        }

        public override int Count
        {
            get { return this.items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var obj = this.items[position];
            // A recycled view is reused as is, so setting the name below is what keeps reused rows
            // from showing a previous item.
            var view = convertView ?? this.context.LayoutInflater.Inflate(Resource.Layout.CostListItem, null);
            
            view.FindViewById<TextView>(Resource.Id.stateName).Text = obj.Name;
            return view;
        }
    }
}
