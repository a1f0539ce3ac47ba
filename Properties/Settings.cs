using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing.Printing;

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
            SettingsSaving += KeepPageSettingSavable;
            foreach (SettingsProperty property in Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                {
                    this[property.Name] = this[property.Name];
                }
            }
        }

        // Mono gives a CUPS printer's Duplex the value 0, which is no Duplex value, and the page
        // setting then fails to be written; Duplex.Default lets it be saved.
        private void KeepPageSettingSavable(object sender, CancelEventArgs e)
        {
            if (pagesetting != null && !Enum.IsDefined(typeof(Duplex), pagesetting.PrinterSettings.Duplex))
            {
                pagesetting.PrinterSettings.Duplex = Duplex.Default;
            }
        }
    }
}
