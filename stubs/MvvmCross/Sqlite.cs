// Stand-in for the MvvmCross community SQLite plugin (Cirrious.MvvmCross.Community.Plugins.Sqlite),
// which no registry serves. Its connection hands on to sqlite-net-pcl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using SQLite;

namespace Cirrious.MvvmCross.Community.Plugins.Sqlite
{
	/// <summary>The key column; sqlite-net is told of it through CreateFlags.ImplicitPK, so it is named ID.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PrimaryKeyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class AutoIncrementAttribute : Attribute
	{
	}

	/// <summary>Not a column; sqlite-net honours subclasses of its own attribute.</summary>
	public class IgnoreAttribute : SQLite.IgnoreAttribute
	{
	}

	public interface ISQLiteConnectionFactory
	{
		ISQLiteConnection Create(string address);
	}

	public interface ITableQuery<T> : IEnumerable<T>
	{
		ITableQuery<T> Where(Expression<Func<T, bool>> predicate);
		ITableQuery<T> OrderBy<TValue>(Expression<Func<T, TValue>> orderExpression);
		ITableQuery<T> OrderByDescending<TValue>(Expression<Func<T, TValue>> orderExpression);
		ITableQuery<T> Skip(int count);
		ITableQuery<T> Take(int count);
		int Count();
		T FirstOrDefault();
		List<T> ToList();
	}

	public interface ISQLiteConnection : IDisposable
	{
		int CreateTable<T>();
		ITableQuery<T> Table<T>() where T : new();
		TableMapping GetMapping(Type type);
		int Insert(object item);
		int InsertAll(IEnumerable items);
		int Update(object item);
		int Delete(object item);
		int DeleteAll<T>();
		int Execute(string query, params object[] args);
		List<T> Query<T>(string query, params object[] args) where T : new();
		void RunInTransaction(Action action);
	}

	/// <summary>Registers the connection factory.</summary>
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
			Mvx.RegisterSingleton<ISQLiteConnectionFactory>(new MvxSQLiteConnectionFactory());
		}
	}

	public class MvxSQLiteConnectionFactory : ISQLiteConnectionFactory
	{
		public ISQLiteConnection Create(string address)
		{
			return new MvxSQLiteConnection(new SQLiteConnection(address));
		}
	}

	internal class MvxSQLiteConnection : ISQLiteConnection
	{
		private readonly SQLiteConnection m_Db;

		public MvxSQLiteConnection(SQLiteConnection db)
		{
			m_Db = db;
		}

		/// <summary>The key of the type from this plugin's attributes, as sqlite-net's flags.</summary>
		private static CreateFlags KeyFlags(Type type)
		{
			var key = type.GetProperties().FirstOrDefault(p => Attribute.IsDefined(p, typeof(PrimaryKeyAttribute), false));
			if (key == null)
				return CreateFlags.None;
			// Any other key name throws here because the key reaches sqlite-net only as
			// CreateFlags.ImplicitPK, while the plugin's own PrimaryKeyAttribute marks a property
			// of any name.
			if (!string.Equals(key.Name, "ID", StringComparison.OrdinalIgnoreCase))
				throw new NotSupportedException("Primary key must be named ID: " + type.Name);
			return Attribute.IsDefined(key, typeof(AutoIncrementAttribute), false)
				? CreateFlags.ImplicitPK | CreateFlags.AutoIncPK
				: CreateFlags.ImplicitPK;
		}

		public int CreateTable<T>()
		{
			return (int)m_Db.CreateTable(typeof(T), KeyFlags(typeof(T)));
		}

		public ITableQuery<T> Table<T>() where T : new()
		{
			return new MvxTableQuery<T>(m_Db.Table<T>(), null);
		}

		public TableMapping GetMapping(Type type)
		{
			return m_Db.GetMapping(type, KeyFlags(type));
		}

		public int Insert(object item) { return m_Db.Insert(item); }
		public int InsertAll(IEnumerable items) { return m_Db.InsertAll(items); }
		public int Update(object item) { return m_Db.Update(item); }
		public int Delete(object item) { return m_Db.Delete(item); }
		public int DeleteAll<T>() { return m_Db.DeleteAll<T>(); }
		public int Execute(string query, params object[] args) { return m_Db.Execute(query, args); }
		public List<T> Query<T>(string query, params object[] args) where T : new() { return m_Db.Query<T>(query, args); }
		public void RunInTransaction(Action action) { m_Db.RunInTransaction(action); }
		public void Dispose() { m_Db.Dispose(); }
	}

	/// <summary>
	/// Runs as SQL while sqlite-net can translate each step; an ordering by anything but a column
	/// (such as Guid.NewGuid()) reads the rows and goes on in memory.
	/// </summary>
	internal class MvxTableQuery<T> : ITableQuery<T> where T : new()
	{
		private readonly TableQuery<T> m_Sql;
		private readonly IEnumerable<T> m_Rows;

		public MvxTableQuery(TableQuery<T> sql, IEnumerable<T> rows)
		{
			m_Sql = sql;
			m_Rows = rows;
		}

		private static ITableQuery<T> Of(TableQuery<T> sql) { return new MvxTableQuery<T>(sql, null); }
		private static ITableQuery<T> Of(IEnumerable<T> rows) { return new MvxTableQuery<T>(null, rows); }

		private static bool IsColumn(LambdaExpression expression)
		{
			var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
			return body is MemberExpression member && member.Expression is ParameterExpression;
		}

		public ITableQuery<T> Where(Expression<Func<T, bool>> predicate)
		{
			return m_Sql != null ? Of(m_Sql.Where(predicate)) : Of(m_Rows.Where(predicate.Compile()));
		}

		public ITableQuery<T> OrderBy<TValue>(Expression<Func<T, TValue>> orderExpression)
		{
			// Where the plugin, like sqlite-net, throws NotSupportedException on an ordering that
			// is not a member access, this stub sorts the loaded rows instead, so every later
			// Where, Skip, Take and Count works on that list in memory.
			return m_Sql != null && IsColumn(orderExpression)
				? Of(m_Sql.OrderBy(orderExpression))
				: Of(this.AsEnumerable().OrderBy(orderExpression.Compile()).ToList());
		}

		public ITableQuery<T> OrderByDescending<TValue>(Expression<Func<T, TValue>> orderExpression)
		{
			return m_Sql != null && IsColumn(orderExpression)
				? Of(m_Sql.OrderByDescending(orderExpression))
				: Of(this.AsEnumerable().OrderByDescending(orderExpression.Compile()).ToList());
		}

		public ITableQuery<T> Skip(int count) { return m_Sql != null ? Of(m_Sql.Skip(count)) : Of(m_Rows.Skip(count)); }
		public ITableQuery<T> Take(int count) { return m_Sql != null ? Of(m_Sql.Take(count)) : Of(m_Rows.Take(count)); }
		public int Count() { return m_Sql != null ? m_Sql.Count() : m_Rows.Count(); }
		public T FirstOrDefault() { return m_Sql != null ? m_Sql.FirstOrDefault() : m_Rows.FirstOrDefault(); }
		public List<T> ToList() { return Enumerable.ToList(this); }
		public IEnumerator<T> GetEnumerator() { return (m_Sql ?? m_Rows).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
