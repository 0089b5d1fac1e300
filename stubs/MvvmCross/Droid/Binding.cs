// Stand-in for MvvmCross 3's Android binding layer (Cirrious.MvvmCross.Binding.*), which no
// registry serves: layouts inflated within an activity apply each local:MvxBind against the data
// context and keep the views in step on PropertyChanged; two-way Checked is written back; the
// fluent CreateBinding() sets a property of the activity; MvxListView shows its ItemsSource
// through its item template (its rows laid out on the main loop after each change of it and
// again on a scroll) and runs ItemClick with the tapped item. The colour plugin
// (Cirrious.MvvmCross.Plugins.Color) adds its NativeColor converter and colour targets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Plugins;
using Cirrious.CrossCore.UI;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public interface IMvxBindingContext
	{
		object DataContext { get; set; }
		void Add(MvxBinding binding);
		void ClearAllBindings();
	}

	public interface IMvxBindingContextOwner
	{
		IMvxBindingContext BindingContext { get; set; }
	}

	/// <summary>
	/// Keeps a property (or the command of an event) of a target in step with a path of the data
	/// context; Checked is written back to the source.
	/// </summary>
	public class MvxBinding
	{
		private readonly object m_Target;
		private readonly string m_TargetProperty;
		private readonly string[] m_Path;
		private readonly IMvxValueConverter m_Converter;
		private readonly List<Action> m_Unsubscribe = new List<Action>();
		private object m_Source;
		private object m_Value;

		/// <summary>Target properties that a plugin adds, with how the target takes a value.</summary>
		public static readonly Dictionary<string, Action<object, object>> CustomTargets = new Dictionary<string, Action<object, object>>();

		public MvxBinding(object target, string targetProperty, string sourcePath, IMvxValueConverter converter)
		{
			m_Target = target;
			m_TargetProperty = targetProperty;
			m_Path = sourcePath == "." ? new string[0] : sourcePath.Split('.');
			m_Converter = converter;
			var targetEvent = target.GetType().GetProperty(targetProperty) == null ? target.GetType().GetEvent(targetProperty) : null;
			if (targetEvent != null)
				targetEvent.AddEventHandler(target, new EventHandler((s, e) => Execute(null)));
			var checkable = target as CompoundButton;
			if (checkable != null && targetProperty == "Checked")
				checkable.CheckedChange += (s, e) => WriteBack(e.IsChecked);
		}

		public void Execute(object parameter)
		{
			var command = m_Value as ICommand;
			if (command != null && command.CanExecute(parameter))
				command.Execute(parameter);
		}

		public void Bind(object source)
		{
			m_Source = source;
			Update();
		}

		public void Unbind()
		{
			foreach (var unsubscribe in m_Unsubscribe)
				unsubscribe();
			m_Unsubscribe.Clear();
		}

		/// <summary>Walks the path afresh, listening to each step, and sets the target.</summary>
		private void Update()
		{
			Unbind();
			object value = m_Source;
			foreach (var name in m_Path)
			{
				if (value == null)
					break;
				var notifying = value as INotifyPropertyChanged;
				if (notifying != null)
				{
					PropertyChangedEventHandler handler = (s, e) =>
					{
						if (e.PropertyName == name || string.IsNullOrEmpty(e.PropertyName))
							Update();
					};
					notifying.PropertyChanged += handler;
					m_Unsubscribe.Add(() => notifying.PropertyChanged -= handler);
				}
				var property = value.GetType().GetProperty(name);
				value = property == null ? null : property.GetValue(value);
			}
			if (m_Converter != null && value != null)
				value = m_Converter.Convert(value, null, null, CultureInfo.CurrentCulture);
			m_Value = value;
			Action<object, object> custom;
			if (CustomTargets.TryGetValue(m_TargetProperty, out custom))
			{
				if (value != null)
					custom(m_Target, value);
				return;
			}
			var target = m_Target.GetType().GetProperty(m_TargetProperty);
			if (target == null || !target.CanWrite)
				return;
			if (target.PropertyType == typeof(string) && value != null)
				value = value.ToString();
			if (value == null && target.PropertyType.IsValueType)
				value = Activator.CreateInstance(target.PropertyType);
			target.SetValue(m_Target, value);
		}

		private void WriteBack(object value)
		{
			object owner = m_Source;
			foreach (var name in m_Path.Take(m_Path.Length - 1))
				owner = owner == null ? null : owner.GetType().GetProperty(name).GetValue(owner);
			var property = owner == null ? null : owner.GetType().GetProperty(m_Path.Last());
			if (property != null && property.CanWrite && !Equals(property.GetValue(owner), value))
				property.SetValue(owner, value);
		}
	}

	public class MvxFluentBindingDescription<TTarget> where TTarget : class, IMvxBindingContextOwner
	{
		private readonly TTarget m_Target;
		private string m_TargetProperty;
		private string m_SourcePath;

		public MvxFluentBindingDescription(TTarget target)
		{
			m_Target = target;
		}

		public MvxFluentBindingDescription<TTarget> For(string targetProperty)
		{
			m_TargetProperty = targetProperty;
			return this;
		}

		public MvxFluentBindingDescription<TTarget> To<TSource>(Expression<Func<TSource, object>> sourceProperty)
		{
			var names = new List<string>();
			var body = sourceProperty.Body is UnaryExpression ? ((UnaryExpression)sourceProperty.Body).Operand : sourceProperty.Body;
			for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
				names.Insert(0, member.Member.Name);
			m_SourcePath = string.Join(".", names);
			return this;
		}

		public void Apply()
		{
			m_Target.BindingContext.Add(new MvxBinding(m_Target, m_TargetProperty, m_SourcePath, null));
		}
	}

	public static class MvxBindingContextOwnerExtensions
	{
		public static MvxFluentBindingDescription<TTarget> CreateBinding<TTarget>(this TTarget target)
			where TTarget : class, IMvxBindingContextOwner
		{
			return new MvxFluentBindingDescription<TTarget>(target);
		}
	}
}

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
	public interface IMvxLayoutInflater
	{
		LayoutInflater LayoutInflater { get; }
	}

	/// <summary>The converters by name: a class XxxValueConverter is "Xxx".</summary>
	public class MvxValueConverterRegistry
	{
		private readonly Dictionary<string, IMvxValueConverter> m_Converters = new Dictionary<string, IMvxValueConverter>();

		public void Fill(IEnumerable<Type> types)
		{
			foreach (var type in types.Where(t => typeof(IMvxValueConverter).IsAssignableFrom(t) && !t.IsAbstract))
				m_Converters[type.Name.Replace("ValueConverter", "")] = (IMvxValueConverter)Activator.CreateInstance(type);
		}

		public void AddOrOverwrite(string name, IMvxValueConverter converter)
		{
			m_Converters[name] = converter;
		}

		public IMvxValueConverter Find(string name)
		{
			IMvxValueConverter converter;
			if (!m_Converters.TryGetValue(name, out converter))
				throw new ArgumentException("No value converter named " + name);
			return converter;
		}
	}

	/// <summary>
	/// Each view that a layout inflated by the context's inflater names, with the local:MvxBind
	/// bindings of the view applied against this context's data context.
	/// </summary>
	public class MvxAndroidBindingContext : IMvxBindingContext, LayoutInflater.IFactory
	{
		public const string ResAuto = "http://schemas.android.com/apk/res-auto";

		private readonly List<MvxBinding> m_Bindings = new List<MvxBinding>();
		private object m_DataContext;

		public LayoutInflater LayoutInflater { get; private set; }

		public MvxAndroidBindingContext(Context context, IMvxLayoutInflater layoutInflaterHolder)
		{
			LayoutInflater = layoutInflaterHolder.LayoutInflater;
			LayoutInflater.Factory = this;
		}

		/// <summary>A context of its own inflater, for a list item.</summary>
		public MvxAndroidBindingContext(Context context, object dataContext)
		{
			LayoutInflater = new LayoutInflater(context) { Factory = this };
			m_DataContext = dataContext;
		}

		public object DataContext
		{
			get { return m_DataContext; }
			set
			{
				m_DataContext = value;
				foreach (var binding in m_Bindings.ToList())
					binding.Bind(value);
			}
		}

		public void Add(MvxBinding binding)
		{
			m_Bindings.Add(binding);
			binding.Bind(m_DataContext);
		}

		public void ClearAllBindings()
		{
			foreach (var binding in m_Bindings)
				binding.Unbind();
			m_Bindings.Clear();
		}

		public View OnCreateView(string name, Context context, IAttributeSet attrs)
		{
			var view = name.StartsWith("Mvx.")
				? (View)Activator.CreateInstance(typeof(Views.MvxListView).Assembly.GetType("Cirrious.MvvmCross.Binding.Droid.Views." + name.Substring(4)), context, attrs)
				: new LayoutInflater(context).CreateView(name, null, attrs);
			var description = attrs.GetAttributeValue(ResAuto, "MvxBind");
			if (description == null)
				return view;
			foreach (var part in description.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
			{
				var clauses = part.Split(',').Select(c => c.Trim()).ToList();
				var targetAndSource = clauses[0].Split(new[] { ' ' }, 2);
				var converter = clauses.Skip(1).Where(c => c.StartsWith("Converter="))
					.Select(c => Mvx.Resolve<MvxValueConverterRegistry>().Find(c.Substring("Converter=".Length))).FirstOrDefault();
				Add(new MvxBinding(view, targetAndSource[0], targetAndSource.Length > 1 ? targetAndSource[1].Trim() : ".", converter));
			}
			return view;
		}
	}

	public static class MvxBindingContextOwnerExtensions
	{
		public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
		{
			return ((MvxAndroidBindingContext)owner.BindingContext).LayoutInflater.Inflate(resourceId, viewGroup);
		}
	}
}

namespace Cirrious.MvvmCross.Plugins.Color
{
	public class MvxNativeColorValueConverter : MvxValueConverter<MvxColor, Android.Graphics.Color>
	{
		protected override Android.Graphics.Color Convert(MvxColor value, Type targetType, object parameter, CultureInfo culture)
		{
			return new Android.Graphics.Color((byte)value.R, (byte)value.G, (byte)value.B);
		}
	}

	/// <summary>The colour plugin: the NativeColor converter, a view's BackgroundColor and a text's TextColor.</summary>
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
			Mvx.Resolve<MvxValueConverterRegistry>().AddOrOverwrite("NativeColor", new MvxNativeColorValueConverter());
			MvxBinding.CustomTargets["BackgroundColor"] = (view, color) => ((View)view).SetBackgroundColor((Android.Graphics.Color)color);
			MvxBinding.CustomTargets["TextColor"] = (view, color) => ((TextView)view).SetTextColor((Android.Graphics.Color)color);
		}
	}
}

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	/// <summary>Takes an image address; the image itself is not loaded.</summary>
	public class MvxImageView : ImageView
	{
		private string m_ImageUrl;

		public MvxImageView(Context context) : base(context) { }
		public MvxImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public string ImageUrl
		{
			get { return m_ImageUrl; }
			set
			{
				m_ImageUrl = value;
				SetImageDrawable(value == null ? null : new Android.Graphics.Drawables.Drawable { Name = value });
			}
		}
	}

	/// <summary>One view per item of ItemsSource, inflated from MvxItemTemplate and bound to the item.</summary>
	public class MvxListView : ListView
	{
		private IEnumerable m_ItemsSource;

		public MvxListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			ItemTemplateId = attrs.GetAttributeResourceValue(MvxAndroidBindingContext.ResAuto, "MvxItemTemplate", 0);
			base.ItemClick += (s, e) =>
			{
				var item = Items.ElementAtOrDefault(e.Position);
				if (ItemClick != null && item != null && ItemClick.CanExecute(item))
					ItemClick.Execute(item);
			};
		}

		public int ItemTemplateId { get; set; }
		public new ICommand ItemClick { get; set; }

		public List<object> Items
		{
			get { return m_ItemsSource == null ? new List<object>() : m_ItemsSource.Cast<object>().ToList(); }
		}

		public IEnumerable ItemsSource
		{
			get { return m_ItemsSource; }
			set
			{
				if (m_ItemsSource is INotifyCollectionChanged)
					((INotifyCollectionChanged)m_ItemsSource).CollectionChanged -= OnCollectionChanged;
				m_ItemsSource = value;
				if (m_ItemsSource is INotifyCollectionChanged)
					((INotifyCollectionChanged)m_ItemsSource).CollectionChanged += OnCollectionChanged;
				RequestLayout();
			}
		}

		private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			RequestLayout();
		}

		/// <summary>The item views, after the views that are not items (a header).</summary>
		protected virtual int FirstItemView
		{
			get { return 0; }
		}

		/// <summary>Binds a row for each item, as the phone does when it lays the rows out.</summary>
		protected override void LayoutChildren()
		{
			while (ChildCount > FirstItemView)
				RemoveView(GetChildAt(FirstItemView));
			foreach (var item in Items)
				AddView(new MvxAndroidBindingContext(Context, item).LayoutInflater.Inflate(ItemTemplateId, null));
		}
	}
}
