/*
 * Bootstrap action whose type argument makes MvvmCross load the SQLite plugin.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Cynevio.Bootstrap 
{
	public class SqlitePluginBootstrap : MvxPluginBootstrapAction<PluginLoader> 
	{
	}
}
