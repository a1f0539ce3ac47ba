using System.Collections.Generic;
using System.Configuration;
using System.Drawing.Printing;


namespace TASK.Properties
{
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.5.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        public string dat_folder
        {
            get
            {
                return ((string)(this["dat_folder"]));
            }
            set
            {
                this["dat_folder"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        public string csv_folder
        {
            get
            {
                return ((string)(this["csv_folder"]));
            }
            set
            {
                this["csv_folder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PageSettings pagesetting
        {
            get
            {
                return ((PageSettings)(this["pagesetting"]));
            }
            set
            {
                this["pagesetting"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public List<string> dattocsv_list
        {
            get
            {
                return ((List<string>)(this["dattocsv_list"]));
            }
            set
            {
                this["dattocsv_list"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public List<string> fusionoption_list
        {
            get
            {
                return ((List<string>)(this["fusionoption_list"]));
            }
            set
            {
                this["fusionoption_list"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("normal")]
        public string mode
        {
            get
            {
                return ((string)(this["mode"]));
            }
            set
            {
                this["mode"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MEF200 , MEF200-2 , MEF200-3 , JWEF200-2 , JWEF100 , JWEF300 , BEF150")]
        public string target_machines
        {
            get
            {
                return ((string)(this["target_machines"]));
            }
            set
            {
                this["target_machines"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool csv_change
        {
            get
            {
                return ((bool)(this["csv_change"]));
            }
            set
            {
                this["csv_change"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool xls_change
        {
            get
            {
                return ((bool)(this["xls_change"]));
            }
            set
            {
                this["xls_change"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MEF , JWEF , BEF")]
        public string target
        {
            get
            {
                return ((string)(this["target"]));
            }
            set
            {
                this["target"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool rexusb
        {
            get
            {
                return ((bool)(this["rexusb"]));
            }
            set
            {
                this["rexusb"] = value;
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MEF200-2 , MEF-200-3 , JWEF200-2 , JWEF100 , JWEF300 , BEF100")]
        public string target_new
        {
            get
            {
                return ((string)(this["target_new"]));
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.vendor.example/jp/tec/download/TASKVER.xml")]
        public string update_url
        {
            get
            {
                return ((string)(this["update_url"]));
            }
            set
            {
                this["update_url"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool update_flag
        {
            get
            {
                return ((bool)(this["update_flag"]));
            }
            set
            {
                this["update_flag"] = value;
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PA,SA,SB,SC,SM,SR,SF,SS,SN,SK")]
        public string target_serial
        {
            get
            {
                return ((string)(this["target_serial"]));
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool excel_num
        {
            get
            {
                return ((bool)(this["excel_num"]));
            }
            set
            {
                this["excel_num"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool excel_xlsx
        {
            get
            {
                return ((bool)(this["excel_xlsx"]));
            }
            set
            {
                this["excel_xlsx"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool change_3g
        {
            get
            {
                return ((bool)(this["change_3g"]));
            }
            set
            {
                this["change_3g"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool auto_excel
        {
            get
            {
                return ((bool)(this["auto_excel"]));
            }
            set
            {
                this["auto_excel"] = value;
            }
        }
    }
}
