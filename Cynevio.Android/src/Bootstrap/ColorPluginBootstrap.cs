using Cirrious.CrossCore.Plugins;

namespace Cynevio.Android.Bootstrap
{
	/// <summary>
	/// Loads the MvvmCross colour plugin, whose NativeColor converter the league table's rows use.
	/// </summary>
	public class ColorPluginBootstrap : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Color.PluginLoader>
	{
	}
}
