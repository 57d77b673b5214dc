namespace RCSidekick.UI.Properties
{
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class RCSidekick : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static RCSidekick defaultInstance = ((RCSidekick)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new RCSidekick())));
        
        public static RCSidekick Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DEFAULT_BATTERY_CELLSINSERIES
        {
            get
            {
                return ((int)(this["DEFAULT_BATTERY_CELLSINSERIES"]));
            }
            set
            {
                this["DEFAULT_BATTERY_CELLSINSERIES"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DEFAULT_BATTERY_PACKSINPARALLEL
        {
            get
            {
                return ((int)(this["DEFAULT_BATTERY_PACKSINPARALLEL"]));
            }
            set
            {
                this["DEFAULT_BATTERY_PACKSINPARALLEL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DEFAULT_CYCLE_TYPEID
        {
            get
            {
                return ((int)(this["DEFAULT_CYCLE_TYPEID"]));
            }
            set
            {
                this["DEFAULT_CYCLE_TYPEID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal DEFAULT_CYCLE_RATE_C_VALUE
        {
            get
            {
                return ((decimal)(this["DEFAULT_CYCLE_RATE_C_VALUE"]));
            }
            set
            {
                this["DEFAULT_CYCLE_RATE_C_VALUE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DEFAULT_BATTERY_DISPLAYINACTIVE
        {
            get
            {
                return ((bool)(this["DEFAULT_BATTERY_DISPLAYINACTIVE"]));
            }
            set
            {
                this["DEFAULT_BATTERY_DISPLAYINACTIVE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DEFAULT_BATTERY_TYPEID
        {
            get
            {
                return ((int)(this["DEFAULT_BATTERY_TYPEID"]));
            }
            set
            {
                this["DEFAULT_BATTERY_TYPEID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DEFAULT_MODEL_TYPEID
        {
            get
            {
                return ((int)(this["DEFAULT_MODEL_TYPEID"]));
            }
            set
            {
                this["DEFAULT_MODEL_TYPEID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DEFAULT_MODEL_DISPLAYINACTIVE
        {
            get
            {
                return ((bool)(this["DEFAULT_MODEL_DISPLAYINACTIVE"]));
            }
            set
            {
                this["DEFAULT_MODEL_DISPLAYINACTIVE"] = value;
            }
        }
    }
}
