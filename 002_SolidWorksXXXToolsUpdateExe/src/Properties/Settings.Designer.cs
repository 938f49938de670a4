using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SolidWorksXXXToolsUpdateExe.Properties
{
	[CompilerGenerated]
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.5.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[global::System.Configuration.ApplicationScopedSetting]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.DefaultSettingValue("update_c.xml")]
		public string UpdateFileName
		{
			get
			{
				return (string)this["UpdateFileName"];
			}
		}

		[global::System.Configuration.ApplicationScopedSetting]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.DefaultSettingValue("https://updates.example/SolidWorks/SolidWorksXXXTools/")]
		public string UpdateURL
		{
			get
			{
				return (string)this["UpdateURL"];
			}
		}
	}
}
