namespace CodeRetrieverDataflow.Properties
{
    /// <summary>
    /// The program's settings: DefaultMode, the retriever mode applied at start (saved per user
    /// by Set Current Mode as Default), and RubyExe, the Ruby interpreter that splits Ruby code
    /// into expressions.
    /// </summary>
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
        [global::System.Configuration.DefaultSettingValueAttribute("retrieveJS")]
        public string DefaultMode
        {
            get
            {
                return ((string)(this["DefaultMode"]));
            }
            set
            {
                this["DefaultMode"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:\\ruby\\bin\\rubyw.exe")]
        public string RubyExe
        {
            get
            {
                return ((string)(this["RubyExe"]));
            }
        }
    }
}
