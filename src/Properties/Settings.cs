namespace BelneTia.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Marks every value changed before saving: Mono writes an unchanged value as empty, and it
        /// then reads back as '\0' or "" instead of its default.
        /// </summary>
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }

            base.Save();
        }
    }
}
