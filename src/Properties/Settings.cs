namespace Vtrade.Properties
{
	// The program's settings, in the shape the settings designer generates.
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("9")]
		public float TradelogFontSize
		{
			get { return ((float)(this["TradelogFontSize"])); }
			set { this["TradelogFontSize"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("9")]
		public float OutstandingFontSize
		{
			get { return ((float)(this["OutstandingFontSize"])); }
			set { this["OutstandingFontSize"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
		public string ServerHost
		{
			get { return ((string)(this["ServerHost"])); }
			set { this["ServerHost"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7011")]
		public int ServerPort
		{
			get { return ((int)(this["ServerPort"])); }
			set { this["ServerPort"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MBPBackGround
		{
			get { return ((bool)(this["MBPBackGround"])); }
			set { this["MBPBackGround"] = value; }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("https://sub.exch.link/updates")]
		public string UpdatesUrl
		{
			get { return ((string)(this["UpdatesUrl"])); }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MBOBackGround
		{
			get { return ((bool)(this["MBOBackGround"])); }
			set { this["MBOBackGround"] = value; }
		}
	}
}
