namespace VistoriaPro.PELSATRA.Negocio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NAO APLICAVEL")]
        public string TextoMotorNaoAplicavel {
            get {
                return ((string)(this["TextoMotorNaoAplicavel"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FOTO EXTRA")]
        public string DescricaoFotoExtraPadrao {
            get {
                return ((string)(this["DescricaoFotoExtraPadrao"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CodigoServicoLaudoSISCSV {
            get {
                return ((int)(this["CodigoServicoLaudoSISCSV"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int CodigoServicoLaudoSCLV {
            get {
                return ((int)(this["CodigoServicoLaudoSCLV"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int CodigoServicoCSV {
            get {
                return ((int)(this["CodigoServicoCSV"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("14")]
        public int CodigoTipoVeiculoCaminhao {
            get {
                return ((int)(this["CodigoTipoVeiculoCaminhao"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int CodigoServicoCVC {
            get {
                return ((int)(this["CodigoServicoCVC"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int CodigoEscopoCVC {
            get {
                return ((int)(this["CodigoEscopoCVC"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int CodigoServicoCI {
            get {
                return ((int)(this["CodigoServicoCI"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int CodigoServicoCIV {
            get {
                return ((int)(this["CodigoServicoCIV"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int CodigoServicoLaudoSISLIT {
            get {
                return ((int)(this["CodigoServicoLaudoSISLIT"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int CodigoServicoLIT {
            get {
                return ((int)(this["CodigoServicoLIT"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int CodigoServicoCPSV {
            get {
                return ((int)(this["CodigoServicoCPSV"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1002")]
        public int CodigoEscopoCPSV {
            get {
                return ((int)(this["CodigoEscopoCPSV"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int CodigoCategoriaVeiculoOnibus {
            get {
                return ((int)(this["CodigoCategoriaVeiculoOnibus"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int CodigoServicoCIPP {
            get {
                return ((int)(this["CodigoServicoCIPP"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("614")]
        public int CodigoGrupoTesteRTQ36 {
            get {
                return ((int)(this["CodigoGrupoTesteRTQ36"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("612")]
        public int CodigoGrupoTesteRTQ32 {
            get {
                return ((int)(this["CodigoGrupoTesteRTQ32"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("291")]
        public int CodigoFuncionalidadeOcchio {
            get {
                return ((int)(this["CodigoFuncionalidadeOcchio"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int CodigoServicoLitDaerRs {
            get {
                return ((int)(this["CodigoServicoLitDaerRs"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("14")]
        public int CodigoServicoDescontaminacao {
            get {
                return ((int)(this["CodigoServicoDescontaminacao"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("configure no banco.txt!!!")]
        public string VistoriaPro4ConnectionString {
            get {
                return ((string)(this["VistoriaPro4ConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=10.0.15.13;Initial Catalog=UGC;Persist Security Info=True;User ID=app" +
            "VistoriaProPortal")]
        public string UGCConnectionString {
            get {
                return ((string)(this["UGCConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("18")]
        public int CodigoServicoCSVNovo {
            get {
                return ((int)(this["CodigoServicoCSVNovo"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:\\FTP_CIPP")]
        public string CaminhoDiretorioInspecoesCIPP {
            get {
                return ((string)(this["CaminhoDiretorioInspecoesCIPP"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=10.0.18.18;Initial Catalog=T_VistoriaPro4_Teste;Persist Security Info" +
            "=True;User ID=T_APLICACOES")]
        public string T_VistoriaPro4_TesteConnectionString {
            get {
                return ((string)(this["T_VistoriaPro4_TesteConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22")]
        public int CodigoServicoGLP {
            get {
                return ((int)(this["CodigoServicoGLP"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=10.0.18.18;Initial Catalog=T_VistoriaPro4;Persist Security Info=True" +
            ";User ID=t_aplicacoes")]
        public string T_VistoriaPro4ConnectionString {
            get {
                return ((string)(this["T_VistoriaPro4ConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=10.0.18.18;Initial Catalog=T_UGC;Persist Security Info=True;User ID=t" +
            "_aplicacoes")]
        public string T_UGCConnectionString {
            get {
                return ((string)(this["T_UGCConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=10.0.18.18;Initial Catalog=T_UGC;Persist Security Info=True;User ID=t" +
            "_aplicacoes;Password=<password>")]
        public string T_UGCConnectionString1 {
            get {
                return ((string)(this["T_UGCConnectionString1"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=10.0.18.18;Initial Catalog=T_VistoriaPro4;Persist Security Info=True" +
            ";User ID=t_aplicacoes;Password=<password>")]
        public string T_VistoriaPro4ConnectionString1 {
            get {
                return ((string)(this["T_VistoriaPro4ConnectionString1"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("assinados")]
        public string PastaAssinados {
            get {
                return ((string)(this["PastaAssinados"]));
            }
        }
    }
}
