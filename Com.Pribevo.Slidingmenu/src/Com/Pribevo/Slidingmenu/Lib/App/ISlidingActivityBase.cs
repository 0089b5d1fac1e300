using System;

using Android.Runtime;

namespace Com.Pribevo.Slidingmenu.Lib.App {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pribevo.slidingmenu.lib.app']/interface[@name='SlidingActivityBase']"
	[Register ("com/pribevo/slidingmenu/lib/app/SlidingActivityBase", "", "Com.Pribevo.Slidingmenu.Lib.App.ISlidingActivityBaseInvoker")]
	public partial interface ISlidingActivityBase : IJavaObject {
	}
}
