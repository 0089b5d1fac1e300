/*
 * A nonzero MvxHeaderTemplate layout id is inflated and added as child 0, and FirstItemView then
 * reports 1 instead of 0. The list registers itself as its own scroll listener, so OnScroll checks
 * every scroll against the end of the data.
 */
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cynevio.Android.Controls.ListViewWithHeader
{
	/// <summary>
	/// MvxListView with a header (local:MvxHeaderTemplate) above its items; EndReachedCommand runs
	/// when the list is scrolled to its last item.
	/// </summary>
	public class MvxListViewWithHeader : MvxListView, AbsListView.IOnScrollListener
	{
		private readonly bool m_HasHeader;

		public MvxListViewWithHeader(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			int header = attrs.GetAttributeResourceValue(MvxAndroidBindingContext.ResAuto, "MvxHeaderTemplate", 0);
			if (header != 0)
			{
				AddView(LayoutInflater.From(context).Inflate(header, null), 0);
				m_HasHeader = true;
			}
			SetOnScrollListener(this);
		}

		public ICommand EndReachedCommand { get; set; }

		protected override int FirstItemView
		{
			get { return m_HasHeader ? 1 : 0; }
		}

		public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
		{
			// Example: first visible 8, 3 visible, 11 in total gives 11 >= 11, so the command
			// runs. It can run again on later callbacks while the end stays in view. The
			// totalItemCount guard stops an empty list, where 0 + 0 >= 0, from firing it.
			if (totalItemCount > 0 && firstVisibleItem + visibleItemCount >= totalItemCount && EndReachedCommand != null)
				EndReachedCommand.Execute(null);
		}

		public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
		{
		}
	}
}
