/*
 * Each _ExBind member casts between an enum and the matching int property or argument. There is no
 * range check, so an int the enum does not name reads back as an unnamed enum value.
 */
namespace Com.Pribevo.Slidingmenu.Lib {

	/// <summary>
	/// Hand-written additions: the library's int constants as enums.
	/// </summary>
	public partial class SlidingMenu {

		public enum Mode_Enum {
			LEFT = 0,
			RIGHT = 1
		}

		public enum TouchMode_Enum {
			MARGIN = 0,
			NONE = 2
		}

		public enum Sliding_Enum {
			CONTENT = 1
		}

		public Mode_Enum Mode_ExBind {
			get { return (Mode_Enum) Mode; }
			set { Mode = (int) value; }
		}

		public TouchMode_Enum TouchModeAbove_ExBind {
			get { return (TouchMode_Enum) TouchModeAbove; }
			set { TouchModeAbove = (int) value; }
		}

		public void AttachToActivity_ExBind (global::Android.App.Activity activity, Sliding_Enum slideStyle)
		{
			AttachToActivity (activity, (int) slideStyle);
		}
	}
}
