/*
 * Keeps the main window's bounds and state for each user, stored under each property's name
 * through the ApplicationSettingsBase indexer.
 */
namespace I4Edit.Properties
{
	using System.Configuration;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// ユーザー設定: メインウィンドウの位置と状態
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// One shared instance wrapped by Synchronized, so access from several threads is
		/// serialized.
		/// </summary>
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		[UserScopedSetting]
		[DefaultSettingValue("0, 0, 0, 0")]
		public Rectangle WindowPosition
		{
			get { return (Rectangle)this["WindowPosition"]; }
			set { this["WindowPosition"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("Normal")]
		public FormWindowState WindowState
		{
			get { return (FormWindowState)this["WindowState"]; }
			set { this["WindowState"] = value; }
		}
	}
}
