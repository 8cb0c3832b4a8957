using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Serializable and DataContract are both set, so this type can travel through binary
    /// serialization and through WCF-style data contracts. Member names and enum member names are
    /// part of the wire form. Renaming them breaks peers that still use the old names.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class SIAMensaje : IMensajeSia
    {
        /// <summary>
        /// Este tipo se encarga de almacenar el tipo de mensaje que se devolverá
        /// </summary>
        public enum Tiposmensaje
        {
            /*************MENSAJES PROPIOS DEL FRAMEWORK************/

            MENSAJE_FRAMEWORK = -1,
            /// <summary>
            /// Zero is the default of the enum, so a new SIAMensaje whose Codigo is never set
            /// reports EXITOSO. Keep zero on the success value.
            /// </summary>
            EXITOSO = 0,

            /***************ERROR de Acceso a Datos****************/

            ERROR_ACCESO_DATOS = 1,

            /***********ERROR DE LOGICA DE NEGOCIOS****************/

            ERROR_LOGICA_NEGOCIO = 2,

            /*****************ERROR EN EL SERVICIO*****************/

            ERROR_SERVICIO = 3,

            /****************ERROR EN EL USO DEL SERVICIO***********/

            ERROR_USO_SERVICIO = 4,

            /****************ERROR EN LA CAPA DE PRESENTACION************/

            ERROR_PRESENTACION = 5,

            /***********ERROR GLOBAL DESCONOCIDO *************/

            ERROR_GLOBAL_DESCONOCIDO = 6,

            /// <summary>
            /// Codes 1 to 19 have no case in parseoErrorCodigo. They fall to the default branch and
            /// come out as the generic error text.
            /// </summary>
            ERROR_PERMISOS = 7,

            /**********MENSAJES DE TIPOS CATALOGO********/
            ERROR_TIPO_CATALAGO = 8,

            /*********MENSAJE DE ADVERTENCIA AL ELIMINAR UN ITEM DEL GRID*********/
            MENSAJE_ADVERTENCIA_ELIMINAR_ITEM = 9,


            /// <summary>
            /// The user-permission and approval codes below are also unmapped in parseoErrorCodigo.
            /// They yield the default error text unless a caller sets Descripcion itself.
            /// </summary>
            USUARIO_ESQUEMA_APROBACION = 10,
            USUARIO_PERMISOS_CONSULTA = 11,
            USUARIO_RESPONSABLE_ACTIVIDAD = 12,
           
            ERROR_OBJETIVOS_SIN_ASOCIAR = 13,
            PERMISOS_REVISAR_CCI = 14,
            PERMISOS_APROBAR_CCI=15,
            SIN_PERMISOS_CCI=16,
            USUARIO_AUDITORIA=17,
            USUARIO_PERMISOS_ACTUALIZAR = 18,
            USUARIO_ACTUALIZAR_VALIDADA = 19,

            /**********ERROR EN EL FORMATO DEL ARCHIVO YA SEA NULO O VACIO********/
            ARCHIVO_NULO = 5000,

            /**************MENSAJES DE CARGA DE LA BASE DE DATOS SQL SERVER *************/

            /**MENSAJE DE ERROR CUANDO SE ESTA CARGANDO EL SISTEMA*/
            CARGA_SISTEMA = 5001,

            /**MENSAJE DE ERROR CUANDO SE ESTA CONVIRTIENDO EL ARCHIVO*/
            CONVERTIR_ARCHIVO = 5002,

            /**MENSAJE DE ERROR CUANDO SE ESTA VALIDANDO EL ESQUEMA*/
            VALIDACION_ESQUEMA = 5003,

            /**MENSAJE DE ERROR CUANDO EL TIPO DEL ARCHIVO NO ES EL CORRECTO*/
            TIPO_ARCHIVO = 5004,

            /**MENSAJE DE ERROR CUANDO EL SISTEMA ESTA INICIALIZANDO LA CONFIGURACION*/
            INICIALIZAR_CONFIGURACION = 5005,

            /**MENSAJE DE ERROR CUANDO EL SISTEMA ESTA VALIDANDO EL ELEMENTO RAIZ*/
            ELEMENTO_RAIZ = 5006,

            /**MENSAJE DE ERROR CUANDO EL SISTEMA ESTA DANDO FORMATO AL CARGADO*/
            DAR_FORMATO = 5007,

            /**MENSAJE DE ERROR CUANDO EL SISTEMA ESTA HACIENDO LA VALIDACION DEL CARACTER*/
            CARACTER = 5008,

            /**MENSAJE DE ERROR CUANDO SE ESTA CARGANDO LOS DATOS DEL SISTEMA*/
            CARGAR_DATOS_SISTEMA = 5009,

            /**MENSAJE DE ERROR CUANDO LA EMPRESA NO EXISTE*/
            EMPRESA_NO_EXISTE = 5010,

            /**MENSAJE DE ERROR CUANDO EL TIPO DE SISTEMA NO EXISTE*/
            TIPO_SISTEMA_NO_EXISTE = 5011,

            /**MENSAJE DE ERROR CUANDO LA CRITICIDAD NO EXISTE*/
            CRITICIDAD_NO_EXISTE = 5012,

            /**MENSAJE DE ERROR CUANDO EL TIPO DE RECURSO NO EXISTE*/
            TIPO_RECURSO_NO_EXISTE = 5013,

            /**MENSAJE DE ERROR CUANDO SE ESTAN ASIGNANDO LOS RECURSOS*/
            ASIGNAR_RECURSOS = 5014,

            /**MENSAJE DE ERROR CUANDO SE ESTA CARGANDO LA BASE DE DATOS*/
            CARGAR_BASE_DATOS = 5015,

            /**MENSAJE DE ERROR CUANDO SE ESTA AGREGANDO EL RECURSO*/
            AGREGAR_RECURSO = 5016,

            /**MENSAJE DE ERROR CUANDO AL CREAR UN USUARIO YA EXISTE EN BD**/
            ERROR_USUARIO_EXISTENTE = 5017,

            /**MENSAJE DE ERROR CUANDO AL CREAR UN USUARIO ya contiene el correo**/
            ERROR_CORREO_EXISTENTE = 5018,

            /**MENSAJE DE ERROR CUANDO AL CREAR UN SISTEMs ya contiene el nombre**/
            ERROR_NOMBRE_SISTEMA_EXISTENTE = 5019,

            /**MENSAJE DE ERROR CUANDO NO SE PUEDE ELIMINAR UN TIPO-CATALOGO.-**/
            ERROR_TIPO_CATALOGO_BORRAR = 5021,

            /// <summary>
            /// The 5000 range has gaps, for example 5020, 5023, 5024 and 5032. Do not reuse a
            /// missing number for a different meaning while stored or serialized values may still
            /// carry it.
            /// </summary>
            ERROR_TIPO_CATALOGO_ACTUALIZAR = 5022,

            /**MENSAJE DE ERROR CUANDO EL USUARIO NO ESTA ACTIVO.-**/
            ERROR_USUARIO_NO_ACTIVO = 5025,

            /**MENSAJE DE ERROR CUANDO LA CONTRASEÑA ES INCORRECTA.-**/
            ERROR_CLAVE_INCORRECTA = 5026,

            /**MENSAJE DE ERROR CUANDO EL USUARIO ESTA BLOQUEADO.-**/
            ERROR_USUARIO_BLOQUEADO = 5027,

            /**MENSAJE DE ERROR CUANDO EL CORREO ELECTRONICO NO EXISTE**/
            ERROR_NO_EXISTE_CORREO = 5028,

            /**MENSAJE DE ERROR CUANDO EL USUARIO ESTA BLOQUEADO A CAUSA DE RECUPERACION**/
            ERROR_USUARIO_BLOQUEADO_RC = 5029,

            /**MENSAJE DE ERROR CUANDO EL USUARIO NO EXISTE EN BD**/
            ERROR_USUARIO_NO_EXISTE = 5030,

            /// <summary>
            /// Every 5000-range code reaches the default branch of parseoErrorCodigo. Only
            /// 8000-range codes get their own text there.
            /// </summary>
            ERROR_ITEM_NO_SELECCIONADO = 5031,

            /**MENSAJE DE ERROR CUANDO QUIERE ELIMINAR UN SISTEMA O UN RECURSO Y CONTIENE PARAMETROS.**/
            ERROR_PARAMETROS_ASOCIADOS = 5033,

            /**MENSAJE DE ERROR CUANDO EL USUARIO NO PUEDE ELIMINAR O ACTUALIZAR UN SISTEMA CUANDO EL MISMO AUN CONTIENE GRUPOS ASOCIADOS**/
            ERROR_GRUPOS_ASOCIADOS = 5034,

            /**MENSAJE DE ERROR QUE INDICA QUE EXISTE UN ERROR EN ACTIVE DIRECTORY**/
            ERROR_ACTIVE_DIRECTORY = 5035,

            /**MENSAJE DE ERROR QUE INDICA QUE EXISTE UN ERROR AL RECUPERAR LA CLAVE DE ACTIVE DIRECTORY**/
            ERROR_RECUPERAR_CLAVE_ACTIVE_DIRECTORY = 5036,

            /**MENSAJE DE ERROR CUANDO QUIERE ELIMINAR UN GRUPO Y TIENE USUARIOS ASOCIADOS.**/
            ERROR_USUARIOS_ASOCIADOS = 5037,

            /**MENSAJE DE ERROR CUANDO QUIERE ELIMINAR UN GRUPO Y CONTIENE ROLES ASOCIADOS.**/
            ERROR_ROLES_ASOCIADOS = 5038,

            /**MENSAJE DE ERROR CUANDO QUIERE ELIMINAR UN RECURSO Y CONTIENE PERFILES ASOCIADOS.**/
            ERROR_RECURSO_ASOCIADO_PERFILES = 5039,

            /**MENSAJE DE ERROR CUANDO QUIERE ELIMINAR RECURSO Y TIENE ASOCIADA LA BITACORA DEL SISTEMA.**/
            ERROR_RECURSO_ASOCIADO_BITACORA = 5040,

            /// <summary>
            /// DataContractSerializer writes enum values by member name, so the numeric value
            /// matters only to code that casts or stores the integer.
            /// </summary>
            ERROR_USUARIO_ASOCIADO_BITACORA = 5041,

            /**MENSAJE CUANDO EXISTE UN PROBLEMA AL BUSCAR UN USUARIO EN ACTIVE DIRECTORY, ESTA EN BD Y EN AD.- **/
            ERROR_USUARIO_ACTIVE_DIRECTORY_EXISTENTE = 5042,

            /**MENSAJE CUANDO NO SE PUEDE MODIFICAR EL NOMBRE DE USUARIO.-**/
            ERROR_USUARIO_MODIFICAR_NOMBRE = 5043,

            /**MENSAJE CUANDO EL USUARIO INTENTA MODIFICAR LA CONTRASEÑA, PERO LA ANTERIOR NO CORRESPONDE CON LA ASOCIADA EN LA BD**/
            ERROR_USUARIO_MODIFICAR_CLAVE_NO_CORRESPONDE = 5044,

            /**MENSAJE CUANDO EL USUARIO INTENTA MODIFICAR LA CONTRASEÑA, PERO LA ANTERIOR COINCIDE CON LA NUEVA**/
            ERROR_USUARIO_MODIFICAR_CLAVE_IGUAL_ACTUAL = 5045,

            /**MENSAJE CUANDO EL USUARIO INTENTA MODIFICAR LA CONTRASEÑA, PERO LA NUEVA COINCIDE CON ALGUNA DE SUS ANTERIORES**/
            ERROR_USUARIO_MODIFICAR_CLAVE_IGUAL_HISTORICO = 5046,

            /**MENSAJE CUANDO NO SE HA SELECCIONADO EL CERTIFICADO**/
            ERROR_SELECCIONAR_CERTIFICADO = 5047,

            /**MENSAJE CUANDO NO EL CERTIFICADO NO PERTENECE AL USUARIO**/
            ERROR_CERTIFICADO_NO_PERTENECE_USUARIO = 5048,

            /**MENSAJE CUANDO NO EL CERTIFICADO NO ES VALIDO**/
            ERROR_CERTIFICADO_NO_VALIDO = 5049,

            /// <summary>
            /// The certificate and directory codes up to 5068 have no specific text in
            /// parseoErrorCodigo and resolve to the default error message.
            /// </summary>
            ERROR_CARGA_CERTIFICADOS = 5050,
            ERROR_CER_REVOCADO = 5051,
            ERROR_CER_DESCONOCIDO = 5052,
            ERROR_CER_INVALIDO = 5053,
            ERROR_AD_USR_PASS = 5054,
            ERROR_VALIDACION_CER = 5055,
            ERROR_CER_REVOCADO_CRL = 5056,

            /// <summary>
            /// Numbers quoted in the comments below, such as 54 to 58, are separate response codes.
            /// They are not the enum values, which run from 5058 to 5062.
            /// </summary>
            ERROR_CLAVE_REQUERIDA = 5057,

            /** MENSAJE CUANDO NO EXISTE EL PERFIL DE SMARTCARD EN LA BASE DE DATOS ->  RESPOND_CODE = 56 **/
            ERROR_SIN_SMARTCARD = 5058,

            /** MENSAJE CUANDO NO SE TIENE ACCESO AL LECTOR DE SMARTCARD = 54 **/
            ERROR_SIN_LECTOR = 5059,

            /** MENSAJE CUANDO LA ENTIDAD SAP NO ESTA ACTIVA = 55 **/
            ERROR_ENTIDAD_INACTIVA = 5060,

            /** MENSAJE CUANDO OCURRE EN DE LA ACTULIZACION MULTIPLE = 57 **/
            ERROR_ACTUALIZAR_SELECCION_MULTIPLE = 5061,

            /** MENSAJE CUANDO EL PIN INGRESADO ES INCCORECTO = 58 **/
            ERROR_PIN_INCORRECTO = 5062,

            /// <summary>
            /// This value is declared as an advisory code, yet parseoErrorCodigo has no case for
            /// it, so it is rendered with the Error tag from the default branch.
            /// </summary>
            MENSAJE_ADVERTENCIA_BORRADO_MASIVO = 5063,

            CLAVE_INCORRECTA_LONG_MINIMA = 5064,

            CLAVE_INCORRECTA_LONG_MAXIMA = 5065,

            CLAVE_INCORRECTA_VOCALES = 5066,

            CLAVE_INCORRECTA_NUMEROS = 5067,

            /// <summary>
            /// The enum is not kept in numeric order: the SQL code 50000 is declared before the
            /// 8000 block. Look up a value by its number, not by its position.
            /// </summary>
            ERROR_AD_USR_BLOQUEADO = 5068,

            /**MENSAJE CUANDO AL OCURRIO UN ERROR EN SQL**/
            ERROR_GENERICO_SQL = 50000,


            /// <summary>
            /// The 8000 block is the only range that parseoErrorCodigo maps one by one. A new
            /// member added here needs a matching case, or it silently gets the default error text.
            /// </summary>
            ERROR_SINCRONIZACION_EXPEDIENTE = 8000,
            ERROR_DESCRIPCION_EXISTENTE = 8001,
            ERROR_REGISTROS_DUPLICADOS = 8002,
            ERROR_Expedientes_Asociados = 8003,
            ERROR_Puesto_Igual = 8004,
            ERROR_Expedientes_Asociados_Dependencia = 8005,
            ERROR_SIGLAS_AREAS_DUPLICADOS = 8006,
            ERROR_COLOR_EXISTENTE = 8007,
            ERROR_REGISTROS_TRASLAPADOS = 8008,
            ERROR_DOCUMENTO_SIN_SOLUCION_ALTERNA = 8009,
            ERROR_DOCUMENTOS_SIN_ACTIVIDADES = 8010,
            ERROR_EXPEDIENTES_SUPERVISOR_FECHA_IGUAL = 8011,
            ERROR_CODIGOS_EMPLEADOS_DUPLICADOS = 8012,
            ERROR_ENCARGADO_AREA_DUPLICADOS = 8013,
            ERROR_FORMATO_ARCHIVO_INVALIDO = 8014,
            ERROR_TAMANNO_MAXIMO_EXCEDIDO = 8015,
            ERROR_NUMERO_OFICIO_DUPLICADOS = 8016,
            ERROR_ABOGADO_DUPLICADO = 8017,
            ERROR_NUMERO_OFICIO_DUPLICADOS_RELACION_HECHOS=8018,
            ERROR_NUMERO_OFICIO_DUPLICADOS_ADVERTENCIAS=8019,
            ERROR_NUMERO_OFICIO_DUPLICADOS_RECOMENDACION_ENTE_EXTERNO=8020,
            ERROR_NUMERO_OFICIO_DUPLICADOS_OFICIALIZAR_RESULTADOS=8021,
            ERROR_DATOS_ASOCIADOS=8022,
            ERROR_NUMERO_OFICIO_DUPLICADOS_ACUERDOS=8023,
            ADVERTENCIA_CONFIRMACION_VALIDAR_GUIA=8024,
            ERROR_NUMERO_OFICIO_DUPLICADOS_OTRAS_AUDITORIAS=8025,
            ERROR_DIAS_RESPUESTA=8026,
            ERROR_ITEMS_NO_ASOCIADOS=8027,
            /// <summary>
            /// In parseoErrorCodigo this code and the next one are tagged as warnings, not errors,
            /// although one is named like an error.
            /// </summary>
            URL_DESCARGA_NO_VALIDO = 8028,
            ERROR_PARAMETRO_GRAL_NO_CONFIG = 8029,
            ERROR_ADVERTENCIA_TEXTO_INHABILITADO = 8030,
            ERROR_SIN_ALERTA_INICIO_AUTOEV = 8031,
            ERROR_ITEMS_SIN_ASOCIAR = 8032,
            ERROR_CANTIDAD_DIAS = 8033,
            ERROR_ASIGNACIONES_TRASLAPADAS = 8034,
            ERROR_ASIGNACIONES_SIN_PROCESOS = 8035,
            ERROR_CALIFICADORES_SIN_PROCESOS = 8036,
            ERROR_CALIFICADORES_INACTIVOS = 8037,
            ERROR_ASIGNACION_SIN_CALIFICADORES = 8038,
            ERROR_ROL_NO_AUTORIZADO = 8039,
            ERROR_ESTADO = 8040,
            ERROR_FECHA_VENCIDA = 8041,
            ERROR_ASIGNACIONES_NO_CONCLUIDAS = 8042,
            ERROR_PRUEBAS = 8043,
            ERROR_CANTIDAD_DIAS_ANUALES = 8044,
            ERROR_DIAS_HABILES_ANUALES = 8045,
            ERROR_SUMA_HORAS_DIAS_LABORALES = 8046,
            ERROR_AREA_FUNCIONARIO_INACTIVO = 8047,
            ERROR_MATRIZ_TOTAL = 8048,
            ERROR_CANTIDAD_DIAS_RANGO = 8049,
            ERROR_CANTIDAD_HORAS_LABORALES = 8050,
            ERROR_CANTIDAD_DIAS_OTROS_IMP = 8051,
            ERROR_CANTIDAD_DIAS_TRABAJOS_R = 8052,
            ERROR_TIPO_IMPREVISTO = 8053,
            ERROR_FALTAN_RECURSOS_PLAN_TRABAJO = 8054,
            ERROR_FALTAN_PROYECTOS_PLAN_TRABAJO = 8055,
            ERROR_FALTAN_PROYECTOS_RECURSOS_PLAN_TRABAJO = 8056,
            ERROR_RECURSOS_SIN_DIAS_PLAN_TRABAJO = 8057,
            ERROR_VALIDAR_TRABAJO_REALIZADO = 8058,
            ERROR_ELIMINAR_TODOS_PROCESOSSUBPROCESOS_ESTUDIOS_VALIDACION_ESQUEMA=8059,
            ERROR_SIN_RIESGO_INHERENTE=8060,
            ERROR_ELIMINAR_PROCESOSSUBPROCESOS_ESTUDIOS_VALIDACION_ESQUEMA = 8061,
            ERROR_ELIMINAR_PROCESOS_SUBPROCESOS_ESTUDIOS_PRUEBAS_ASOCIADAS = 8062,
            ERROR_FECHA_INCORRECTA_CLIENTE = 8063,
            ERROR_ESTADO_EN_PROCESO = 8064,
            ERROR_USUARIO_SIN_PERMISOS = 8065,
            ERROR_ESTADO_ACUERDO_ACTUALIZAR = 8066,
            ERROR_ESTADOS_DOC_AUDITORIA = 8067,
            ERROR_ESTADO_ASUNTO_L = 8068,
            ERROR_ESTADO_ASIGNACION = 8069,
            ERROR_PERIODO_CALIFICAR = 8070,
            ERROR_ESTADOS_CALIFICAR = 8071,
            ERROR_ESTADO_PRUEBA_OA = 8072,
            ERROR_OFICIALIZADO_VENCIDO = 8073,
            ERROR_ELIMINAR_PROCESOS_SUBPROCESOS_ESTUDIOS_APROBADO=8074,
            /// <summary>
            /// The concurrency code is tagged as information, not error, in parseoErrorCodigo.
            /// </summary>
            ERROR_CONCURRENCIA = 8075,
            ERROR_USUARIOS_DIFERENTES = 8076,
            ERROR_PROCESOS_PLAN_TRABAJO_DUPLICADO=8077,
            ERROR_TRABAJOS_REALIZADOS_RANGO = 8078,
            ERROR_IMPREVISTOS_RANGO = 8079,
            ERROR_HORAS_DISPONIBLES_OTROS_TRABAJO_R = 8080,
            ERROR_HORAS_DISPONIBLES_IMP_TRABAJO_R = 8081,
            ERROR_CAUSA_EXISTENTE_CATALOGO = 8082,
            ERROR_CONSECUENCIA_EXISTENTE_CATALOGO = 8083,
            ERROR_CONCLUIR = 8084,
            ERROR_REVISAR = 8085,
            ERROR_APROBAR = 8086,
            USUARIO_PERMISOS_VALIDAR = 8087,
            ERROR_NUMERO_OFICIO_EXISTENTE = 8088,
            ERROR_EXTENSION_EXISTENTE = 8089,
            ERROR_CONFIGURACION_RANGOS_RIESGO_INHERENTE = 8090,
            ERROR_DESCRIPCION_RIESGO_INHERENTE_DUPLICADA = 8091,
            ERROR_REQUERIDO = 8092,
            ERROR_VALIDAR_MINIMOS = 8093,
            ERROR_CONFIGURACION_RANGOS_RIESGO_INHERENTE_CONSOLIDACION = 8094,
            ERROR_PLAN_TRABAJO_ANULADO = 8095,
            ERROR_ITEMS_CUESTIONARIO = 8096,
            ERROR_ENCARGADOS_PRUEBAS = 8097,
            ERROR_PRUEBAS_ASOCIADAS_RECOMENDACIONES = 8098,
            ERROR_PRUEBAS_SEGUIMIENTO_PAPELES_OBSERVACIONES_ASOCIADAS = 8099,
            /// <summary>
            /// 8100, 8101 and 8118 are not defined. Casting those integers gives an unnamed enum
            /// value that lands in the default branch.
            /// </summary>
            ERROR_SIN_INFORME_REGISTRADO=8102,
            ERROR_SIN_INFORME_REVISADO = 8103,
            ERROR_PARAMETRO_NOMBRE_PLAN = 8104,
            ERROR_PARAMETRO_NOMBRE_ESTUDIO = 8105,
            ERROR_IMPREVISTO_SOBREPASA=8106,
            ERROR_PLAN_REVISADO = 8107,
            ERROR_ASISTENTE_SIN_PRUEBAS_ENCARGADOS=8108,
            ERROR_CONFLICTO_FECHA_OFICIO_ADVERTENCIAS = 8109,
            ERROR_USUARIO_ADICION_ELIMINA = 8110,
            ERROR_SIN_PERMISOS_VALIDAR_IMPREVISTOS = 8111,
            ERROR_FUNCIONARIOS_INACTIVOS_AUD = 8112,
            ERROR_ESTUDIO_VENCIDO_CCI = 8113,
            ERROR_ENTES_INTERNOS_ASOCIADOS_SUPERVISOR_ACUERDOS=8114,
            ERROR_ENCARGADO_SEGUIMIENTO_ACUERDOS_INCORRECTO=8115,
            PERMISOS_SOLICITAR_REVISION_CCI = 8116,
            ERROR_SIGLA_DUPLICADA_LIBROS_LEGALES=8117,
            ERROR_SUPERVISORES_ASOCIADOS_DEPENDENCIA = 8119,
            ERROR_REVISION_DENUNCIA_PENDIENTE = 8120,
            ERROR_ACTUALIZAR_DENUNCIA_TRAMITE = 8121,
            ERROR_ENVIAR_ALERTA = 8122,
            ERROR_PERMISO_DEFAULT =8123,
            ERROR_REVISION_DENUNCIA_CONCLUIDA = 8124,
            /// <summary>
            /// This is the highest value handled by parseoErrorCodigo. A code added after it also
            /// needs its case in the switch.
            /// </summary>
            ERROR_CAPTCHA_INVALIDO = 8125
        }

        /// <summary>
        /// Este procedimiento es el encargado de parsear los mensajes de error.
        /// </summary>
        /// <param name="codigoError">Es el parámetro que indica el error asociado al mensaje.</param>
        /// <param name="msjFWK">Este parámetro se setea cuando el mensaje viene de igual del framework (Ej. SIAPExceptionUtil).
        /// Este atributo, indica cual es el tipo de mensaje FWK que es</param>
        /// <param name="numeroClaves">Este parámetro se setea cuando el mensaje viene del SIAPExceptionUtil.
        /// Este atributo, indica cual es el numero de claves que contiene el mensaje que se parseara.
        /// Ejemplo, mensaje: El sistema contiene 3 or mas * voy a devolver en numeroClavesAsteriscos un 3.</param>
        /// <param name="minimo">Este parámetro se setea cuando el mensaje viene del SIAPExceptionUtil.
        /// Este atributo, indica numero de clave el cual se le va a agregar un &quot;0&quot; a la izquierda.
        /// Ejemplo, mensaje: El sistema contiene 3 or mas * voy a devolver en numeroClavesAsteriscos el valor 0</param>
        /// <param name="maximo">Este parámetro se setea cuando el mensaje viene del SIAPExceptionUtil.
        /// Este atributo, indica el valor de la longitud maximo que tendra el string con las claves.
        /// Ejemplo, mensaje: El sistema contiene 3 or mas * voy a devolver en numeroClavesAsteriscos el valor 3</param>
        /// <returns>Devuelve un mensaje parseado segun el codigo de error.</returns>
        public string parseoErrorCodigo(Tiposmensaje codigoError, TiposMensaje msjFWK = TiposMensaje.ErrorLogicaNegocio, int numeroClaves = 0, int minimo = 0, int maximo = 0)
        {
            // The security-layer message is resolved from the container on every call, even though
            // only the framework branch below uses it. A missing registration therefore fails here
            // for every code, not only for MENSAJE_FRAMEWORK.
            IMensaje msg = ContenedorTipos.ObtenerInstancia<IMensaje>();

            // For MENSAJE_FRAMEWORK the whole result comes from the security layer. msjFWK,
            // numeroClaves, minimo and maximo are read only on this path; the switch below ignores
            // them.
            if (codigoError == Tiposmensaje.MENSAJE_FRAMEWORK)
                return msg.parseoErrorCodigo(msjFWK, numeroClaves, minimo, maximo);


            // This starts empty; every branch of the switch overwrites it, so the method never
            // returns empty because of this initial value.
            string mensaje = string.Empty;

            // Each case builds the text the same way: the severity tag goes first, then the
            // resource text is appended with no separator. For example, Informacion followed by
            // the ERROR_CANTIDAD_DIAS resource gives one string that starts with the information
            // tag. The tag chosen per code is Informacion, Advertencia or Error, and codes with
            // similar names do not always share a tag.
            switch (codigoError)
            {
                // This code gets the resource text alone, with no severity tag in front.
                case Tiposmensaje.ERROR_SINCRONIZACION_EXPEDIENTE:
                    mensaje = RecursoSIAMensaje.ERROR_SINCRONIZACION_EXPEDIENTE;
                    break;
                // The existing-description and duplicate-record codes are reported as information.
                case Tiposmensaje.ERROR_DESCRIPCION_EXISTENTE:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_DESCRIPCION_EXISTENTE;
                    break;
                case Tiposmensaje.ERROR_REGISTROS_DUPLICADOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_REGISTROS_DUPLICADOS;
                    break;
                case Tiposmensaje.ERROR_Expedientes_Asociados:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_Expedientes_Asociados;
                    break;
                case Tiposmensaje.ERROR_Expedientes_Asociados_Dependencia:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_Expedientes_Asociados_Dependencia;
                    break;
                case Tiposmensaje.ERROR_Puesto_Igual:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_Puesto_Igual;
                    break;
                case Tiposmensaje.ERROR_SIGLAS_AREAS_DUPLICADOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SIGLAS_AREAS_DUPLICADOS;
                    break;
                case Tiposmensaje.ERROR_SIN_ALERTA_INICIO_AUTOEV:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SIN_ALERTA_INICIO_AUTOEV;
                    break;
                case Tiposmensaje.ERROR_ITEMS_SIN_ASOCIAR:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ITEMS_SIN_ASOCIAR;
                    break;
                case Tiposmensaje.ERROR_CANTIDAD_DIAS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_CANTIDAD_DIAS;
                    break;
                case Tiposmensaje.ERROR_COLOR_EXISTENTE:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_COLOR_EXISTENTE;
                    break;
                // Overlapping records is one of the few codes in this block tagged as Error.
                case Tiposmensaje.ERROR_REGISTROS_TRASLAPADOS:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_REGISTROS_TRASLAPADOS;
                    break;
                case Tiposmensaje.ERROR_DOCUMENTO_SIN_SOLUCION_ALTERNA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_DOCUMENTO_SIN_SOLUCION_ALTERNA;
                    break;
                case Tiposmensaje.ERROR_DOCUMENTOS_SIN_ACTIVIDADES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_DOCUMENTOS_SIN_ACTIVIDADES;
                    break;
                case Tiposmensaje.ERROR_EXPEDIENTES_SUPERVISOR_FECHA_IGUAL:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_EXPEDIENTES_SUPERVISOR_FECHA_IGUAL;
                    break;
                case Tiposmensaje.ERROR_CODIGOS_EMPLEADOS_DUPLICADOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_CODIGOS_EMPLEADOS_DUPLICADOS;
                    break;
                case Tiposmensaje.ERROR_ENCARGADO_AREA_DUPLICADOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ENCARGADO_AREA_DUPLICADOS;
                    break;
                case Tiposmensaje.ERROR_FORMATO_ARCHIVO_INVALIDO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_FORMATO_ARCHIVO_INVALIDO;
                    break;
                case Tiposmensaje.ERROR_TAMANNO_MAXIMO_EXCEDIDO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_TAMANNO_MAXIMO_EXCEDIDO;
                    break;
                case Tiposmensaje.ERROR_ADVERTENCIA_TEXTO_INHABILITADO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ADVERTENCIA_TEXTO_INHABILITADO;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_DUPLICADOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_DUPLICADOS;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_OFICIALIZAR_RESULTADOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_OFICIALIZAR_RESULTADOS;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_RELACION_HECHOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_RELACION_HECHOS;
                    break;
                case Tiposmensaje.ERROR_ABOGADO_DUPLICADO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ABOGADO_DUPLICADO;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_ADVERTENCIAS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_ADVERTENCIAS;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_RECOMENDACION_ENTE_EXTERNO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_RECOMENDACION_ENTE_EXTERNO;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_ACUERDOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_ACUERDOS;
                    break;
                case Tiposmensaje.ADVERTENCIA_CONFIRMACION_VALIDAR_GUIA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ADVERTENCIA_CONFIRMACION_VALIDAR_GUIA;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_OTRAS_AUDITORIAS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_DUPLICADOS_OTRAS_AUDITORIAS;
                    break;
                case Tiposmensaje.ERROR_DIAS_RESPUESTA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_DIAS_RESPUESTA;
                    break;
                // Download and general-parameter problems are tagged as warnings.
                case Tiposmensaje.URL_DESCARGA_NO_VALIDO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.URL_DESCARGA_NO_VALIDO;
                    break;
                case Tiposmensaje.ERROR_PARAMETRO_GRAL_NO_CONFIG:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_PARAMETRO_GRAL_NO_CONFIG;
                    break;
                // Overlapping assignments use the Error tag, unlike most assignment codes here,
                // which use Informacion.
                case Tiposmensaje.ERROR_ASIGNACIONES_TRASLAPADAS:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_ASIGNACIONES_TRASLAPADAS;
                    break;
                case Tiposmensaje.ERROR_ROL_NO_AUTORIZADO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_ROL_NO_AUTORIZADO;
                    break;
                case Tiposmensaje.ERROR_ASIGNACIONES_SIN_PROCESOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ASIGNACIONES_SIN_PROCESOS;
                    break;
                case Tiposmensaje.ERROR_CALIFICADORES_SIN_PROCESOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_CALIFICADORES_SIN_PROCESOS;
                    break;
                case Tiposmensaje.ERROR_CALIFICADORES_INACTIVOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_CALIFICADORES_INACTIVOS;
                    break;
                case Tiposmensaje.ERROR_ASIGNACION_SIN_CALIFICADORES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ASIGNACION_SIN_CALIFICADORES;
                    break;
                // The state and unfinished-assignment codes carry the Error tag.
                case Tiposmensaje.ERROR_ESTADO:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADO;
                    break;
                case Tiposmensaje.ERROR_FECHA_VENCIDA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_FECHA_VENCIDA;
                    break;
                case Tiposmensaje.ERROR_ASIGNACIONES_NO_CONCLUIDAS:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_ASIGNACIONES_NO_CONCLUIDAS;
                    break;
                case Tiposmensaje.ERROR_PRUEBAS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_PRUEBAS;
                    break;
                case Tiposmensaje.ERROR_CANTIDAD_DIAS_ANUALES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_CANTIDAD_DIAS_ANUALES;
                    break;
                case Tiposmensaje.ERROR_DIAS_HABILES_ANUALES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_DIAS_HABILES_ANUALES;
                    break;
                case Tiposmensaje.ERROR_SUMA_HORAS_DIAS_LABORALES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SUMA_HORAS_DIAS_LABORALES;
                    break;
                case Tiposmensaje.ERROR_AREA_FUNCIONARIO_INACTIVO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_AREA_FUNCIONARIO_INACTIVO;
                    break;
                // From here through the day and hour range checks, the codes are tagged as
                // warnings.
                case Tiposmensaje.ERROR_MATRIZ_TOTAL:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_MATRIZ_TOTAL;
                    break;
                case Tiposmensaje.ERROR_CANTIDAD_DIAS_RANGO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_CANTIDAD_DIAS_RANGO;
                    break;
                case Tiposmensaje.ERROR_CANTIDAD_HORAS_LABORALES:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_CANTIDAD_HORAS_LABORALES;
                    break;
                case Tiposmensaje.ERROR_CANTIDAD_DIAS_OTROS_IMP:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_CANTIDAD_DIAS_OTROS_IMP;
                    break;
                case Tiposmensaje.ERROR_CANTIDAD_DIAS_TRABAJOS_R:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_CANTIDAD_DIAS_TRABAJOS_R;
                    break;
                case Tiposmensaje.ERROR_TIPO_IMPREVISTO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_TIPO_IMPREVISTO;
                    break;
                case Tiposmensaje.ERROR_VALIDAR_TRABAJO_REALIZADO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_VALIDAR_TRABAJO_REALIZADO;
                    break;
                // Deleting all processes is tagged as information, while the two related deletion
                // codes that follow are tagged as Error.
                case Tiposmensaje.ERROR_ELIMINAR_TODOS_PROCESOSSUBPROCESOS_ESTUDIOS_VALIDACION_ESQUEMA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ELIMINAR_TODOS_PROCESOSSUBPROCESOS_ESTUDIOS_VALIDACION_ESQUEMA;
                    break;
                case Tiposmensaje.ERROR_ELIMINAR_PROCESOSSUBPROCESOS_ESTUDIOS_VALIDACION_ESQUEMA:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_ELIMINAR_PROCESOSSUBPROCESOS_ESTUDIOS_VALIDACION_ESQUEMA;
                    break;
                case Tiposmensaje.ERROR_ELIMINAR_PROCESOS_SUBPROCESOS_ESTUDIOS_PRUEBAS_ASOCIADAS:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_ELIMINAR_PROCESOS_SUBPROCESOS_ESTUDIOS_PRUEBAS_ASOCIADAS;
                    break;
                // A wrong client date is tagged as Error.
                case Tiposmensaje.ERROR_FECHA_INCORRECTA_CLIENTE:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_FECHA_INCORRECTA_CLIENTE;
                    break;
                case Tiposmensaje.ERROR_ESTADO_EN_PROCESO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADO_EN_PROCESO;
                    break;
                case Tiposmensaje.ERROR_USUARIO_SIN_PERMISOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_USUARIO_SIN_PERMISOS;
                    break;
                case Tiposmensaje.ERROR_ESTADO_ACUERDO_ACTUALIZAR:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADO_ACUERDO_ACTUALIZAR;
                    break;
                case Tiposmensaje.ERROR_ESTADOS_DOC_AUDITORIA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADOS_DOC_AUDITORIA;
                    break;
                case Tiposmensaje.ERROR_ESTADO_ASUNTO_L:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADO_ASUNTO_L;
                    break;
                case Tiposmensaje.ERROR_ESTADO_ASIGNACION:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADO_ASIGNACION;
                    break;
                case Tiposmensaje.ERROR_PERIODO_CALIFICAR:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_PERIODO_CALIFICAR;
                    break;
                case Tiposmensaje.ERROR_ESTADOS_CALIFICAR:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADOS_CALIFICAR;
                    break;
                case Tiposmensaje.ERROR_ESTADO_PRUEBA_OA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTADO_PRUEBA_OA;
                    break;
                case Tiposmensaje.ERROR_OFICIALIZADO_VENCIDO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_OFICIALIZADO_VENCIDO;
                    break;
                case Tiposmensaje.ERROR_ELIMINAR_PROCESOS_SUBPROCESOS_ESTUDIOS_APROBADO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ELIMINAR_PROCESOS_SUBPROCESOS_ESTUDIOS_APROBADO;
                    break;
                // Concurrency and different-user conflicts are reported as information.
                case Tiposmensaje.ERROR_CONCURRENCIA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_CONCURRENCIA;
                    break;
                case Tiposmensaje.ERROR_USUARIOS_DIFERENTES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_USUARIOS_DIFERENTES;
                    break;
                // A duplicated work-plan process is tagged as Error.
                case Tiposmensaje.ERROR_PROCESOS_PLAN_TRABAJO_DUPLICADO:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_PROCESOS_PLAN_TRABAJO_DUPLICADO;
                    break;
                // This code and the following range, hours and catalogue checks, through the
                // existing-extension code, all use the Advertencia tag.
                case Tiposmensaje.ERROR_SIN_RIESGO_INHERENTE:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_SIN_RIESGO_INHERENTE;
                    break;
                case Tiposmensaje.ERROR_TRABAJOS_REALIZADOS_RANGO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_TRABAJOS_REALIZADOS_RANGO;
                    break;
                case Tiposmensaje.ERROR_IMPREVISTOS_RANGO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_IMPREVISTOS_RANGO;
                    break;
                case Tiposmensaje.ERROR_HORAS_DISPONIBLES_OTROS_TRABAJO_R:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_HORAS_DISPONIBLES_OTROS_TRABAJO_R;
                    break;
                case Tiposmensaje.ERROR_HORAS_DISPONIBLES_IMP_TRABAJO_R:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_HORAS_DISPONIBLES_IMP_TRABAJO_R;
                    break;
                case Tiposmensaje.ERROR_CAUSA_EXISTENTE_CATALOGO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_CAUSA_EXISTENTE_CATALOGO;
                    break;
                case Tiposmensaje.ERROR_CONSECUENCIA_EXISTENTE_CATALOGO:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_CONSECUENCIA_EXISTENTE_CATALOGO;
                    break;
                case Tiposmensaje.ERROR_CONCLUIR:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_CONCLUIR;
                    break;
                case Tiposmensaje.ERROR_REVISAR:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_REVISAR;
                    break;
                case Tiposmensaje.ERROR_APROBAR:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_APROBAR;
                    break;
                case Tiposmensaje.ERROR_NUMERO_OFICIO_EXISTENTE:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_NUMERO_OFICIO_EXISTENTE;
                    break;
                case Tiposmensaje.ERROR_EXTENSION_EXISTENTE:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_EXTENSION_EXISTENTE;
                    break;
                // The risk-range configuration codes, required-field and minimum checks all use
                // the Error tag.
                case Tiposmensaje.ERROR_CONFIGURACION_RANGOS_RIESGO_INHERENTE:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_CONFIGURACION_RANGOS_RIESGO_INHERENTE;
                    break;
                case Tiposmensaje.ERROR_DESCRIPCION_RIESGO_INHERENTE_DUPLICADA:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_DESCRIPCION_RIESGO_INHERENTE_DUPLICADA;
                    break;
                case Tiposmensaje.ERROR_REQUERIDO:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_REQUERIDO;
                    break;
                case Tiposmensaje.ERROR_VALIDAR_MINIMOS:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_VALIDAR_MINIMOS;
                    break;
                case Tiposmensaje.ERROR_CONFIGURACION_RANGOS_RIESGO_INHERENTE_CONSOLIDACION:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_CONFIGURACION_RANGOS_RIESGO_INHERENTE_CONSOLIDACION;
                    break;
                case Tiposmensaje.ERROR_PLAN_TRABAJO_ANULADO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_PLAN_TRABAJO_ANULADO;
                    break;
                case Tiposmensaje.ERROR_ITEMS_CUESTIONARIO:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_ITEMS_CUESTIONARIO;
                    break;
                // This branch sets only the Error tag. No resource text is appended, so the result
                // is the tag alone.
                case Tiposmensaje.ERROR_ENCARGADOS_PRUEBAS:
                    mensaje = TiposMensajeControlado.Error;
                    break;
                case Tiposmensaje.ERROR_PRUEBAS_ASOCIADAS_RECOMENDACIONES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_PRUEBAS_ASOCIADAS_RECOMENDACIONES;
                    break;
                // This branch returns the resource text with no severity tag in front.
                case Tiposmensaje.ERROR_PRUEBAS_SEGUIMIENTO_PAPELES_OBSERVACIONES_ASOCIADAS:
                    mensaje = RecursoSIAMensaje.ERROR_PRUEBAS_SEGUIMIENTO_PAPELES_OBSERVACIONES_ASOCIADAS;
                    break;
                case Tiposmensaje.ERROR_SIN_INFORME_REGISTRADO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SIN_INFORME_REGISTRADO;
                    break;
                case Tiposmensaje.ERROR_SIN_INFORME_REVISADO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SIN_INFORME_REVISADO;
                    break;
                case Tiposmensaje.ERROR_PARAMETRO_NOMBRE_PLAN:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_PARAMETRO_NOMBRE_PLAN;
                    break;
                case Tiposmensaje.ERROR_PARAMETRO_NOMBRE_ESTUDIO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_PARAMETRO_NOMBRE_ESTUDIO;
                    break;
                case Tiposmensaje.ERROR_IMPREVISTO_SOBREPASA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_IMPREVISTO_SOBREPASA;
                    break;
                // A reviewed plan is reported with the Error tag, while the neighbouring report
                // and parameter codes use Informacion.
                case Tiposmensaje.ERROR_PLAN_REVISADO:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_PLAN_REVISADO;
                    break;
                case Tiposmensaje.ERROR_ASISTENTE_SIN_PRUEBAS_ENCARGADOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ASISTENTE_SIN_PRUEBAS_ENCARGADOS;
                    break;
                case Tiposmensaje.ERROR_CONFLICTO_FECHA_OFICIO_ADVERTENCIAS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_CONFLICTO_FECHA_OFICIO_ADVERTENCIAS;
                    break;
                case Tiposmensaje.ERROR_USUARIO_ADICION_ELIMINA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_USUARIO_ADICION_ELIMINA;
                    break;
                case Tiposmensaje.ERROR_SIN_PERMISOS_VALIDAR_IMPREVISTOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SIN_PERMISOS_VALIDAR_IMPREVISTOS;
                    break;
                case Tiposmensaje.ERROR_ESTUDIO_VENCIDO_CCI:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ESTUDIO_VENCIDO_CCI;
                    break;
                case Tiposmensaje.ERROR_ENTES_INTERNOS_ASOCIADOS_SUPERVISOR_ACUERDOS:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ENTES_INTERNOS_ASOCIADOS_SUPERVISOR_ACUERDOS;
                    break;
                case Tiposmensaje.ERROR_ENCARGADO_SEGUIMIENTO_ACUERDOS_INCORRECTO:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_ENCARGADO_SEGUIMIENTO_ACUERDOS_INCORRECTO;
                    break;
                case Tiposmensaje.ERROR_SIGLA_DUPLICADA_LIBROS_LEGALES:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SIGLA_DUPLICADA_LIBROS_LEGALES;
                    break;
                case Tiposmensaje.ERROR_SUPERVISORES_ASOCIADOS_DEPENDENCIA:
                    mensaje = TiposMensajeControlado.Informacion;
                    mensaje += RecursoSIAMensaje.ERROR_SUPERVISORES_ASOCIADOS_DEPENDENCIA;
                    break;
                // The complaint-review codes use the Error tag.
                case Tiposmensaje.ERROR_REVISION_DENUNCIA_PENDIENTE:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_REVISION_DENUNCIA_PENDIENTE;
                    break;
                case Tiposmensaje.ERROR_ACTUALIZAR_DENUNCIA_TRAMITE:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_ACTUALIZAR_DENUNCIA_TRAMITE;
                    break;
                // A failure to send an alert is only a warning.
                case Tiposmensaje.ERROR_ENVIAR_ALERTA:
                    mensaje = TiposMensajeControlado.Advertencia;
                    mensaje += RecursoSIAMensaje.ERROR_ENVIAR_ALERTA;
                    break;
                // The default-permission code and the captcha code use the Error tag.
                case Tiposmensaje.ERROR_PERMISO_DEFAULT:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_PERMISO_DEFAULT;
                    break;
                case Tiposmensaje.ERROR_REVISION_DENUNCIA_CONCLUIDA:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_REVISION_DENUNCIA_CONCLUIDA;
                    break;
                case Tiposmensaje.ERROR_CAPTCHA_INVALIDO:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_CAPTCHA_INVALIDO;
                    break;
                // Any code without a case lands here, including every value outside the 8000 block
                // and unnamed integers cast to the enum. The result is the Error tag plus the
                // generic resource text.
                default:
                    mensaje = TiposMensajeControlado.Error;
                    mensaje += RecursoSIAMensaje.ERROR_DEFAULT;
                    break;
            }

            // The result is never null as long as the resource properties return non-null text.
            return mensaje;
        }

        /// <summary>
        /// Obtiene la instancia de la IMensaje de la capa INfraestructura Seguridad según la IMensajeSia pasado en el parámetro
        /// </summary>
        /// <param name="mensajeSia">Mensaje de SIAFI</param>
        /// <returns>Objeto de tipo IMensaje</returns>
        public static IMensaje ObtenerInstanciaMensajeSeguridad(IMensajeSia mensajeSia)
        {
            // Only Descripcion is copied. The code of the SIA message is not carried over, so the
            // security-layer message keeps whatever code its fresh instance starts with.
            IMensaje imensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
            // A null argument throws here. The container instance has already been created at this
            // point.
            imensaje.Descripcion = mensajeSia.Descripcion;
            return imensaje;
        }

        /// <summary>
        /// Obtiene la instancia de la IMensajeSia de la capa de Entidades según la IMensaje
        /// pasada en el parámetro
        /// </summary>
        /// <returns>Objeto de tipo IMensajeSia</returns>
        public static IMensajeSia ObtenerInstanciaMensajeSia(IMensaje mensajeSeguridad)
        {
            // A fresh instance comes from the container each time, so the result never aliases the
            // argument.
            IMensajeSia imensaje = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            // The code is copied first because the description below is derived from it.
            imensaje.Codigo = (Tiposmensaje)mensajeSeguridad.Codigo;
            // Any description in the source message is discarded and rebuilt from the code with
            // the default framework arguments, all zero. The new text therefore depends only on
            // the code and the current resources.
            imensaje.Descripcion = imensaje.parseoErrorCodigo((Tiposmensaje)mensajeSeguridad.Codigo, TiposMensaje.ErrorLogicaNegocio, 0, 0, 0);
            return imensaje;
        }

        /// <summary>
        /// Este atributo es el encargado de almacenar el código de error
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Tiposmensaje Codigo { get; set; }

        /// <summary>
        /// Este atributo es el encargado de almacenar el texto del error según el código específicado
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Descripcion { get; set; }

        /// <summary>
        /// This is extra text that travels with the message. Nothing in this class reads or fills
        /// it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Datos { get; set; }

        /// <summary>
        /// Because this is typed as object, the data contract serializer can handle it only when
        /// the runtime type is known to it. An unknown type fails at serialization time, not when
        /// the property is assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public object DatosObjeto { get; set; }
    }
}
