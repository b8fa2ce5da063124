namespace Vtrade.Properties
{
	// The message window's settings (MessageLogForm and the Message Options menu).
	internal sealed partial class Settings
	{
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public float MessageFontSize
		{
			get { return ((float)(this["MessageFontSize"])); }
			set { this["MessageFontSize"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool mnuScrollup_Checked
		{
			get { return ((bool)(this["mnuScrollup_Checked"])); }
			set { this["mnuScrollup_Checked"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool mnuShowCaps_Checked
		{
			get { return ((bool)(this["mnuShowCaps_Checked"])); }
			set { this["mnuShowCaps_Checked"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool mnuBeepOnExecution_Checked
		{
			get { return ((bool)(this["mnuBeepOnExecution_Checked"])); }
			set { this["mnuBeepOnExecution_Checked"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool mnuBeepOnCancel_Checked
		{
			get { return ((bool)(this["mnuBeepOnCancel_Checked"])); }
			set { this["mnuBeepOnCancel_Checked"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool mnuSaveMessages_Checked
		{
			get { return ((bool)(this["mnuSaveMessages_Checked"])); }
			set { this["mnuSaveMessages_Checked"] = value; }
		}
	}
}
