using System;
using System.Configuration;

namespace TASK.Properties
{
    internal sealed partial class Settings
    {
        // Mono saves every user setting that has not been changed as an empty value, which then
        // replaces its default from the next start on; giving each its own value first keeps them.
        public Settings()
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            foreach (SettingsProperty property in Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                {
                    this[property.Name] = this[property.Name];
                }
            }
        }
    }
}
