using System.ComponentModel;
using System.Configuration;

namespace EpisodeRenamer6.Properties
{
	internal sealed partial class Settings
	{
		// Mono saves a user setting that still holds its default value as empty, so each one is
		// set to the value it holds before it is saved.
		protected override void OnSettingsSaving(object sender, CancelEventArgs e)
		{
			foreach (SettingsPropertyValue value in PropertyValues)
				if (value.Property.Attributes[typeof(UserScopedSettingAttribute)] != null)
					value.PropertyValue = value.PropertyValue;
			base.OnSettingsSaving(sender, e);
		}
	}
}
