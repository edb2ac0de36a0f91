using System.Configuration;

namespace Telmelia.Properties
{
	internal sealed partial class Settings
	{
		/// <summary>
		/// Mono saves a setting that still holds its default as an empty value, which reads back as nothing at
		/// the next start; setting each one to its own value before a save keeps them all.
		/// </summary>
		public Settings()
		{
			SettingsSaving += (sender, e) =>
			{
				foreach (SettingsProperty property in Properties)
				{
					this[property.Name] = this[property.Name];
				}
			};
		}
	}
}
