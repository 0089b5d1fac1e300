/*
 * Lets MvvmCross startup load the SQLite plugin through its PluginLoader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace CoreData.Bootstrap
{
	public class SqlitePluginBootstrap 
		: MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
