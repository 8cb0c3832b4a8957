namespace MELVATIA.Seguridad.Recursos {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Recursos : global::System.Configuration.ApplicationSettingsBase {
        
        private static Recursos defaultInstance = ((Recursos)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Recursos())));
        
        public static Recursos Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Clave incorrecta. La clave no debe contener vocales")]
        public string claveIncorrectaVocales {
            get {
                return ((string)(this["claveIncorrectaVocales"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Clave incorrecta. La clave no debe contener números")]
        public string claveIncorrectaNumeros {
            get {
                return ((string)(this["claveIncorrectaNumeros"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Clave incorrecta. La clave debe tener una longitud máxima de: {0} caracteres")]
        public string claveIncorrectaLongitudMaxima {
            get {
                return ((string)(this["claveIncorrectaLongitudMaxima"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Necesita implementar una politica como mínimo en el proveedor de autorizacion")]
        public string implementacionMinimaPolitica {
            get {
                return ((string)(this["implementacionMinimaPolitica"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("No se pudo obtener la informacion del usuario")]
        public string noCargaInformacionUsuario {
            get {
                return ((string)(this["noCargaInformacionUsuario"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Clave incorrecta. La clave debe tener una longitud mínima de: {0} caracteres")]
        public string claveIncorrectaLongitudMinima {
            get {
                return ((string)(this["claveIncorrectaLongitudMinima"]));
            }
        }
    }
}
