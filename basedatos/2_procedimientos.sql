-- Procedimientos que llama MELVATIA.SIAP.AccesoDatos (gaps/procedimientos.md). Los parámetros llevan el nombre del
-- contrato sin '@'. Los errores de negocio salen como 'texto:NNNN' (Utilitario.ObtenerCodigoError).
USE SIA;
DELIMITER //

CREATE FUNCTION Xml_Texto(psTexto TEXT) RETURNS TEXT DETERMINISTIC
RETURN REPLACE(REPLACE(REPLACE(IFNULL(psTexto, ''), '&', '&amp;'), '<', '&lt;'), '>', '&gt;')//

-- Nombre del documento según la plantilla del parámetro 121 (EstructuraNombreArchivoDenuncia).
CREATE FUNCTION Nombre_Archivo_Denuncia(piCodigo_Denuncia INT, piNumero_Documento INT, psDescripcion VARCHAR(500), piCodigo_Formato INT)
RETURNS VARCHAR(150) READS SQL DATA
RETURN (SELECT CONCAT(LEFT(REPLACE(REPLACE(REPLACE(p.Valor, '{NumeroDenuncia}', d.Numero_Denuncia),
          '{NumeroDocumento}', piNumero_Documento), '{DescripcionArchivo}', psDescripcion), 110), '.', f.Extension)
        FROM Denuncia d, Formato f, Parametro_General p
        WHERE d.Codigo_Denuncia = piCodigo_Denuncia AND f.Codigo_Formato = piCodigo_Formato
          AND p.Codigo_Parametro_General = 121)//

CREATE PROCEDURE Consulta_Alertas_Notificacion(piCodigoAlerta INT, pbtIndicadorActivo BOOLEAN,
  pbtEnviarEncargadoSeguimiento BOOLEAN, pbtIndicadorSMS BOOLEAN, pbtEnviarEncargadoEstudio BOOLEAN)
SELECT Asunto, Codigo_Alerta, Mensaje, Indicador_Activo, Cantidad_Dias, Mensaje_SMS, Indicador_SMS, Comunicar_Configuracion
FROM Configuracion_Alerta
WHERE (piCodigoAlerta IS NULL OR Codigo_Alerta = piCodigoAlerta)
  AND (pbtIndicadorActivo IS NULL OR Indicador_Activo = pbtIndicadorActivo)
  AND (pbtEnviarEncargadoSeguimiento IS NULL OR Enviar_Encargado = pbtEnviarEncargadoSeguimiento)
  AND (pbtIndicadorSMS IS NULL OR Indicador_SMS = pbtIndicadorSMS)
  AND (pbtEnviarEncargadoEstudio IS NULL OR Enviar_Encargado = pbtEnviarEncargadoEstudio)//

CREATE PROCEDURE Obtener_Configuracion_Imagenes(piCodigoImagen INT)
SELECT i.Codigo_Imagen, i.Fecha_Carga, i.Codigo_Formato, f.Descripcion AS DescripcionFormato, f.Extension,
  i.Nombre_Archivo, i.Ruta_Archivo, i.Descripcion_Archivo, i.Estado, i.Archivo,
  i.Usuario_Adicion, i.Fecha_Adicion, i.Usuario_Modificacion, i.Fecha_Modificacion
FROM Configuracion_Imagen i LEFT JOIN Formato f ON f.Codigo_Formato = i.Codigo_Formato
WHERE piCodigoImagen IS NULL OR i.Codigo_Imagen = piCodigoImagen//

CREATE PROCEDURE Consultar_Configuracion_Textos(piCodigoTexto INT, psNombre VARCHAR(200), psProceso VARCHAR(100), pbtIndicadorActivo BOOLEAN)
SELECT Codigo_Texto, Nombre_Texto, Texto, Proceso, Indicador_Activo, Usuario_Adicion, Fecha_Adicion, Usuario_Modificacion, Fecha_Modificacion
FROM Configuracion_Texto
WHERE (piCodigoTexto IS NULL OR Codigo_Texto = piCodigoTexto)
  AND (psNombre IS NULL OR Nombre_Texto LIKE CONCAT('%', psNombre, '%'))
  AND (psProceso IS NULL OR Proceso = psProceso)
  AND (pbtIndicadorActivo IS NULL OR Indicador_Activo = pbtIndicadorActivo)//

CREATE PROCEDURE Consultar_Denuncia_SIAP(psNumeroDenuncia VARCHAR(50))
SELECT d.Fecha_Denuncia AS FechaDenuncia, d.Referencia, e.Descripcion AS Estado
FROM Denuncia d JOIN Detalle_Campo_Codificado e ON e.Codigo = d.Estado
WHERE d.Numero_Denuncia = psNumeroDenuncia//

CREATE PROCEDURE Finalizar_Registro_Denuncia_SIAP(piCodigoDenuncia INT, piEstadoCamCodTramite INT, piUsuarioAdicion INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Denuncia WHERE Codigo_Denuncia = piCodigoDenuncia AND Fecha_Finalizacion IS NOT NULL) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La denuncia ya está en trámite:8121';
  END IF;
  UPDATE Denuncia SET Estado = piEstadoCamCodTramite, Fecha_Finalizacion = NOW(),
    Usuario_Modificacion = piUsuarioAdicion, Fecha_Modificacion = NOW()
  WHERE Codigo_Denuncia = piCodigoDenuncia;
END//

CREATE PROCEDURE Consultar_Denunciante_SIAP(psIdentificacion VARCHAR(50), piCodigoDenuncia INT)
SELECT Codigo_Denunciante AS CodigoDenunciante, Tipo_Identificacion AS TipoIdentificacion, Identificacion, Nombre, Apellidos
FROM Denunciante
WHERE (psIdentificacion IS NULL OR Identificacion = psIdentificacion)
  AND (piCodigoDenuncia IS NULL OR Codigo_Denuncia = piCodigoDenuncia)//

CREATE PROCEDURE Consulta_Reporte_Denuncia_Registro_Defecto_SIAP(piCodigo_Denuncia INT, piUsuarioConsulta INT, piOrdenNombre INT, piEstadoTramite INT)
BEGIN
  SET SESSION group_concat_max_len = 1048576;
  SELECT CONCAT('<Reporte><ItemInfoGeneral><CodDenuncia>', d.Codigo_Denuncia,
    '</CodDenuncia><NumDenuncia>', Xml_Texto(d.Numero_Denuncia),
    '</NumDenuncia><Referencia>', Xml_Texto(d.Referencia),
    '</Referencia><EstadoCod>', d.Estado,
    '</EstadoCod><EstadoDsc>', Xml_Texto(e.Descripcion),
    '</EstadoDsc><FecRegistro>', DATE_FORMAT(d.Fecha_Denuncia, '%Y-%m-%dT%H:%i:%s'),
    '</FecRegistro><FecFinaliza>', IFNULL(DATE_FORMAT(d.Fecha_Finalizacion, '%Y-%m-%dT%H:%i:%s'), ''),
    '</FecFinaliza><IndAnonima>', d.Indicador_Anonima,
    '</IndAnonima><Detalle>', Xml_Texto(d.Detalle),
    '</Detalle><LugIncidente>', Xml_Texto(d.Lugar_Incidente),
    '</LugIncidente><CorreoResolucion>', Xml_Texto(d.Correo_Resolucion),
    '</CorreoResolucion></ItemInfoGeneral>',
    IFNULL((SELECT CONCAT('<ItemDenunciante><Identificacion>', Xml_Texto(n.Identificacion),
        '</Identificacion><Nombre>', Xml_Texto(n.Nombre), '</Nombre><Apellidos>', Xml_Texto(n.Apellidos),
        '</Apellidos></ItemDenunciante>')
      FROM Denunciante n WHERE n.Codigo_Denuncia = d.Codigo_Denuncia LIMIT 1), ''),
    IFNULL((SELECT GROUP_CONCAT('<ItemDocsDenuncia><CodDocumento>', c.Codigo_Documento_Denuncia,
        '</CodDocumento><DscArchivo>', Xml_Texto(c.Descripcion_Archivo), '</DscArchivo></ItemDocsDenuncia>'
        ORDER BY c.Numero_Documento SEPARATOR '')
      FROM Documento_Denuncia c WHERE c.Codigo_Denuncia = d.Codigo_Denuncia AND c.Indicador_Activo), ''),
    '</Reporte>') AS DatosReporteXML
  FROM Denuncia d JOIN Detalle_Campo_Codificado e ON e.Codigo = d.Estado
  WHERE d.Codigo_Denuncia = piCodigo_Denuncia;
END//

-- Sin las siete entradas del denunciante cuando la denuncia es anónima: quien llama las envía nulas.
CREATE PROCEDURE Insertar_Denuncia_SIAP(OUT piCodigoDenuncia INT, OUT psNumeroDenuncia VARCHAR(50),
  piCodParGenNombreDenuncia INT, piEstadoCamCod INT, pbIndicadorAnonima BOOLEAN, pdtFechaDenuncia DATETIME,
  psReferencia VARCHAR(500), psDetalle TEXT, psLugarIncidente VARCHAR(500), psCorreoResolucion VARCHAR(200),
  piTipoConsecutivoDenuncia INT, piTipoIdentificacion INT, psIdentificacion VARCHAR(50), psNombre VARCHAR(100),
  psApellidos VARCHAR(100), psDireccion VARCHAR(500), psCorreo VARCHAR(200), psTelefono VARCHAR(50),
  piUsuarioAdicion INT, piErrorDenunciaExiste INT)
BEGIN
  DECLARE vMensaje VARCHAR(100);
  IF EXISTS (SELECT 1 FROM Denuncia WHERE Referencia = psReferencia AND Detalle = psDetalle) THEN
    SET vMensaje = CONCAT('La denuncia ya fue registrada:', IFNULL(piErrorDenunciaExiste, 8002));
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = vMensaje;
  END IF;
  UPDATE Consecutivo SET Valor = Valor + 1 WHERE Tipo_Consecutivo = piTipoConsecutivoDenuncia;
  SELECT REPLACE(REPLACE(p.Valor, '{Anno}', YEAR(NOW())), '{Consecutivo}', LPAD(c.Valor, 5, '0')) INTO psNumeroDenuncia
  FROM Parametro_General p, Consecutivo c
  WHERE p.Codigo_Parametro_General = piCodParGenNombreDenuncia AND c.Tipo_Consecutivo = piTipoConsecutivoDenuncia;
  INSERT INTO Denuncia (Numero_Denuncia, Estado, Indicador_Anonima, Fecha_Denuncia, Referencia, Detalle,
    Lugar_Incidente, Correo_Resolucion, Usuario_Adicion)
  VALUES (psNumeroDenuncia, piEstadoCamCod, pbIndicadorAnonima, IFNULL(pdtFechaDenuncia, NOW()), psReferencia, psDetalle,
    psLugarIncidente, psCorreoResolucion, piUsuarioAdicion);
  SET piCodigoDenuncia = LAST_INSERT_ID();
  IF NOT pbIndicadorAnonima THEN
    INSERT INTO Denunciante (Codigo_Denuncia, Tipo_Identificacion, Identificacion, Nombre, Apellidos, Direccion, Correo, Telefono)
    VALUES (piCodigoDenuncia, piTipoIdentificacion, psIdentificacion, psNombre, psApellidos, psDireccion, psCorreo, psTelefono);
  END IF;
END//

CREATE PROCEDURE Consultar_Denuncias_Alerta(psNumeroDenuncia VARCHAR(50))
SELECT d.Codigo_Denuncia AS CodigoDenuncia, d.Numero_Denuncia AS NumeroDenuncia, d.Referencia,
  d.Indicador_Anonima AS IndicadorAnonima, CONCAT(n.Nombre, ' ', n.Apellidos) AS UsuarioDenunciante,
  d.Fecha_Denuncia AS FechaDenuncia, d.Correo_Resolucion AS Correo, d.Lugar_Incidente AS LugarIncidente,
  d.Indicador_Ente_Externo AS Indicador_Exteno
FROM Denuncia d LEFT JOIN Denunciante n ON n.Codigo_Denuncia = d.Codigo_Denuncia
WHERE psNumeroDenuncia IS NULL OR d.Numero_Denuncia = psNumeroDenuncia//

CREATE PROCEDURE Consultar_Detalle_Por_CampoCodificado(piCodigoCampoCodificado INT, piCodigo INT)
SELECT d.Codigo_Campo_Codificado, d.Codigo, d.Codigo AS Codigo_Detalle,
  d.Descripcion AS Descripcion_DetalleCampoCodificado, c.Descripcion AS Descripcion_CampoCodificado
FROM Detalle_Campo_Codificado d JOIN Campo_Codificado c ON c.Codigo_Campo_Codificado = d.Codigo_Campo_Codificado
WHERE (piCodigoCampoCodificado IS NULL OR d.Codigo_Campo_Codificado = piCodigoCampoCodificado)
  AND (piCodigo IS NULL OR d.Codigo = piCodigo)
ORDER BY d.Codigo//

-- Sin archivo nuevo (nulo) se conserva el guardado.
CREATE PROCEDURE Actualizar_Archivo_Denuncia_SIAP(piCodigo_Documento_Denuncia INT, psDescripcion_Archivo VARCHAR(500),
  psUbicacion_Archivo VARCHAR(500), piCodigo_Formato INT, piIndicador_Activo BOOLEAN, piCodigo_Denuncia INT,
  pvbArchivo LONGBLOB, piUsuario_Adicion INT, piParametroNombre INT)
BEGIN
  UPDATE Documento_Denuncia SET Descripcion_Archivo = psDescripcion_Archivo,
    Ubicacion_Archivo = IFNULL(psUbicacion_Archivo, Ubicacion_Archivo),
    Codigo_Formato = IFNULL(piCodigo_Formato, Codigo_Formato),
    Archivo = IFNULL(pvbArchivo, Archivo),
    Nombre_Archivo = Nombre_Archivo_Denuncia(Codigo_Denuncia, Numero_Documento, psDescripcion_Archivo, IFNULL(piCodigo_Formato, Codigo_Formato)),
    Indicador_Activo = piIndicador_Activo, Usuario_Modificacion = piUsuario_Adicion, Fecha_Modificacion = NOW()
  WHERE Codigo_Documento_Denuncia = piCodigo_Documento_Denuncia AND Codigo_Denuncia = piCodigo_Denuncia;
END//

CREATE PROCEDURE Actualizar_Ind_Documento_Denuncia_SIAP(piCodigo_Documento_Denuncia INT, pbIndicador_Activo BOOLEAN, piUsuario_Modificacion INT)
UPDATE Documento_Denuncia SET Indicador_Activo = pbIndicador_Activo, Usuario_Modificacion = piUsuario_Modificacion, Fecha_Modificacion = NOW()
WHERE Codigo_Documento_Denuncia = piCodigo_Documento_Denuncia//

CREATE PROCEDURE Eliminar_Documento_Denuncia_SIAP(piCodigo_Documento_Denuncia INT, piCodigo_Denuncia INT, piUsuario_Modificacion INT)
DELETE FROM Documento_Denuncia WHERE Codigo_Documento_Denuncia = piCodigo_Documento_Denuncia AND Codigo_Denuncia = piCodigo_Denuncia//

CREATE PROCEDURE Insertar_Archivo_Denuncia_SIAP(OUT piCodigo_Documento_Denuncia INT, OUT piNumero_Documento INT,
  OUT psNombre_Archivo VARCHAR(150), psDescripcion_Archivo VARCHAR(500), psUbicacion_Archivo VARCHAR(500),
  piCodigo_Formato INT, piCodigo_Denuncia INT, pvbArchivo LONGBLOB, piUsuario_Adicion INT, piParametroNombre INT)
BEGIN
  SELECT IFNULL(MAX(Numero_Documento), 0) + 1 INTO piNumero_Documento FROM Documento_Denuncia WHERE Codigo_Denuncia = piCodigo_Denuncia;
  SET psNombre_Archivo = Nombre_Archivo_Denuncia(piCodigo_Denuncia, piNumero_Documento, psDescripcion_Archivo, piCodigo_Formato);
  INSERT INTO Documento_Denuncia (Codigo_Denuncia, Numero_Documento, Descripcion_Archivo, Nombre_Archivo, Ubicacion_Archivo,
    Codigo_Formato, Archivo, Indicador_Activo, Usuario_Adicion)
  VALUES (piCodigo_Denuncia, piNumero_Documento, psDescripcion_Archivo, psNombre_Archivo, psUbicacion_Archivo,
    piCodigo_Formato, pvbArchivo, 1, piUsuario_Adicion);
  SET piCodigo_Documento_Denuncia = LAST_INSERT_ID();
END//

CREATE PROCEDURE Consultar_Archivos_Denuncia_SIAP(piCodigoDenuncia INT, piParametroNombre INT)
SELECT c.Codigo_Documento_Denuncia AS CodigoDocumentoDenuncia, c.Descripcion_Archivo AS DescripcionArchivo,
  c.Nombre_Archivo AS NombreArchivo, IFNULL(c.Ubicacion_Archivo, '') AS UbicacionArchivo, c.Codigo_Formato AS CodigoFormato,
  f.Descripcion AS DescripcionFormato, c.Indicador_Activo AS IndicadorActivo, f.Extension, c.Numero_Documento AS NumeroDocumento,
  IFNULL(CONCAT(u.Nombre_Funcionario, ' ', u.Apellidos_Funcionario), 'Denunciante') AS RegistradoPor,
  c.Usuario_Adicion AS UsuarioAdicion, c.Fecha_Adicion AS FechaAdicion,
  c.Usuario_Modificacion AS UsuarioModificacion, c.Fecha_Modificacion AS FechaModificacion
FROM Documento_Denuncia c JOIN Formato f ON f.Codigo_Formato = c.Codigo_Formato
  LEFT JOIN Funcionario u ON u.Codigo_Usuario = c.Usuario_Adicion
WHERE c.Codigo_Denuncia = piCodigoDenuncia
ORDER BY c.Numero_Documento//

CREATE PROCEDURE Obtener_Documento_Denuncia_SIAP(piCodigoDocDen INT)
SELECT c.Numero_Documento AS Consecutivo, c.Nombre_Archivo AS NombreArchivo, c.Codigo_Formato AS CodigoFormato,
  f.Descripcion AS DescripcionFormato, f.Extension, c.Archivo
FROM Documento_Denuncia c JOIN Formato f ON f.Codigo_Formato = c.Codigo_Formato
WHERE c.Codigo_Documento_Denuncia = piCodigoDocDen//

CREATE PROCEDURE Obtener_Documentos_Denuncia_Reporte_SIAP(piCodigo_Denuncia INT)
SELECT c.Codigo_Documento_Denuncia AS CodigoDocumentoDenuncia, c.Descripcion_Archivo AS DescripcionArchivo,
  c.Nombre_Archivo AS NombreArchivo, c.Archivo, f.Descripcion AS DescripcionFormato, f.Extension
FROM Documento_Denuncia c JOIN Formato f ON f.Codigo_Formato = c.Codigo_Formato
WHERE c.Codigo_Denuncia = piCodigo_Denuncia AND c.Indicador_Activo
ORDER BY c.Numero_Documento//

CREATE PROCEDURE Consultar_Formatos_Documentos_SIAP(piCodigoFormato INT, psDescripcion VARCHAR(100), psFormato VARCHAR(10), pbtIndicadorActivo BOOLEAN)
SELECT Codigo_Formato, Descripcion, Extension, Tamano_Maximo, Indicador_Activo, Usuario_Adicion, Fecha_Adicion, Usuario_Modificacion, Fecha_Modificacion
FROM Formato
WHERE (piCodigoFormato IS NULL OR Codigo_Formato = piCodigoFormato)
  AND (psDescripcion IS NULL OR Descripcion LIKE CONCAT('%', psDescripcion, '%'))
  AND (psFormato IS NULL OR Extension = psFormato)
  AND (pbtIndicadorActivo IS NULL OR Indicador_Activo = pbtIndicadorActivo)//

-- Funcionarios activos como un solo XML; psCodigosDestinatarios: códigos separados por comas que se excluyen.
CREATE PROCEDURE Consultar_Destinatarios_Disponibles(psCodigosDestinatarios VARCHAR(4000), piParametroNombre INT)
BEGIN
  SET SESSION group_concat_max_len = 1048576;
  SELECT CONCAT('<Funcionarios>', IFNULL(GROUP_CONCAT('<Funcionario><CodigoUsuario>', f.Codigo_Usuario,
      '</CodigoUsuario><Nombre>', Xml_Texto(IF(IFNULL(p.Valor, 'True') = 'True',
        CONCAT(f.Nombre_Funcionario, ' ', f.Apellidos_Funcionario), CONCAT(f.Apellidos_Funcionario, ' ', f.Nombre_Funcionario))),
      '</Nombre><Correo>', Xml_Texto(f.Correo_Electronico), '</Correo></Funcionario>'
      ORDER BY f.Codigo_Usuario SEPARATOR ''), ''), '</Funcionarios>') AS FuncionariosXML
  FROM Funcionario f LEFT JOIN Parametro_General p ON p.Codigo_Parametro_General = piParametroNombre
  WHERE f.Indicador_Activo AND (psCodigosDestinatarios IS NULL OR NOT FIND_IN_SET(f.Codigo_Usuario, psCodigosDestinatarios));
END//

CREATE PROCEDURE Obtener_Funcionario_Activos(piParametroNombre INT)
CALL Consultar_Destinatarios_Disponibles(NULL, piParametroNombre)//

CREATE PROCEDURE Consultar_Expedientes_SupervisorAsistente(piCodigoUsuario INT)
SELECT Codigo_Usuario, Usuario_SIA, Nombre_Funcionario, Apellidos_Funcionario, Tipo_Identificacion, Identificacion,
  Correo_Electronico, Indicador_Activo
FROM Funcionario
WHERE piCodigoUsuario IS NULL OR Codigo_Supervisor = piCodigoUsuario//

CREATE PROCEDURE Consultar_Funcionarios_A_Cargo(piCodigoUsuario INT, piParametroNombre INT, piTipoParametro INT)
SELECT f.Codigo_Usuario AS CodigoUsuario, f.Nombre_Funcionario AS NombreFuncionario, f.Apellidos_Funcionario AS ApellidosFuncionario,
  IFNULL(p.Valor, 'True') = 'True' AS OrdenNombre
FROM Funcionario f LEFT JOIN Parametro_General p ON p.Codigo_Parametro_General = piParametroNombre
WHERE f.Codigo_Supervisor = piCodigoUsuario AND f.Indicador_Activo//

-- psUsuariosRoles: códigos de usuario separados por comas (nulo = todos).
CREATE PROCEDURE Consultar_Funcionarios_Por_Roles(psUsuariosRoles VARCHAR(4000), pbIndicadorAuditoria BOOLEAN, piOrdenNombre INT)
SELECT f.Codigo_Usuario AS CodigoUsuario, f.Identificacion, f.Nombre_Funcionario AS NombreFuncionario,
  f.Apellidos_Funcionario AS ApellidosFuncionario, f.Usuario_SIA AS Usuario, f.Puesto, f.Dependencia,
  IFNULL(p.Valor, 'True') = 'True' AS ParametroNombre
FROM Funcionario f LEFT JOIN Parametro_General p ON p.Codigo_Parametro_General = piOrdenNombre
WHERE f.Indicador_Activo AND (psUsuariosRoles IS NULL OR FIND_IN_SET(f.Codigo_Usuario, psUsuariosRoles))
  AND (pbIndicadorAuditoria IS NULL OR f.Indicador_Auditoria = pbIndicadorAuditoria)//

-- psFechaVigencia llega como dd/MM/yyyy.
CREATE PROCEDURE Consultar_Parametro_General(piCodigoParametroGeneral INT, piCodigoModulo INT, psDescripcion VARCHAR(300),
  psNombre VARCHAR(100), psValor VARCHAR(1000), piTipoParametro INT, psFechaVigencia VARCHAR(10), pbtIndicadorConsulta BOOLEAN)
SELECT p.Codigo_Parametro_General, p.Descripcion, p.Nombre, p.Valor, p.Tipo_Parametro, t.Descripcion AS DescripcionCampoCodificado,
  p.Codigo_Modulo, m.Descripcion AS DescripcionModulo, p.Fecha_Inicio_Vigencia, p.Fecha_Fin_Vigencia,
  p.Usuario_Adicion, p.Usuario_Modificacion, p.Fecha_Adicion, p.Fecha_Modificacion
FROM Parametro_General p LEFT JOIN Detalle_Campo_Codificado t ON t.Codigo = p.Tipo_Parametro
  LEFT JOIN Modulo m ON m.Codigo_Modulo = p.Codigo_Modulo
WHERE (piCodigoParametroGeneral IS NULL OR p.Codigo_Parametro_General = piCodigoParametroGeneral)
  AND (piCodigoModulo IS NULL OR p.Codigo_Modulo = piCodigoModulo)
  AND (psDescripcion IS NULL OR p.Descripcion LIKE CONCAT('%', psDescripcion, '%'))
  AND (psNombre IS NULL OR p.Nombre LIKE CONCAT('%', psNombre, '%'))
  AND (psValor IS NULL OR p.Valor = psValor)
  AND (piTipoParametro IS NULL OR p.Tipo_Parametro = piTipoParametro)
  AND (psFechaVigencia IS NULL OR STR_TO_DATE(psFechaVigencia, '%d/%m/%Y')
       BETWEEN IFNULL(DATE(p.Fecha_Inicio_Vigencia), '1000-01-01') AND IFNULL(p.Fecha_Fin_Vigencia, '9999-12-31'))//

DELIMITER ;
USE SIA_SEGURIDAD;
DELIMITER //

CREATE PROCEDURE Insertar_Transaccion(piCodigo_Sistema INT, piCodigo_Usuario INT, psDireccion_IP VARCHAR(50),
  pXMLObjeto_Detalle LONGTEXT, piTipo_Transaccion INT, psOperacion VARCHAR(500),
  piCodigo_Valor_Tipo_Consecutivo_Sistema INT, piCodigo_Recurso INT, pXMLDetalle_Transaccion LONGTEXT)
INSERT INTO Transaccion (Codigo_Sistema, Codigo_Usuario, Direccion_IP, Objeto_Detalle, Tipo_Transaccion, Operacion, Codigo_Recurso, Detalle_Transaccion)
VALUES (piCodigo_Sistema, piCodigo_Usuario, psDireccion_IP, pXMLObjeto_Detalle, piTipo_Transaccion, psOperacion, piCodigo_Recurso, pXMLDetalle_Transaccion)//

CREATE PROCEDURE Insertar_Error(piCod_Sistema INT, piCod_Recurso INT, piCodigo_Usuario INT, psDes_Fuente VARCHAR(500),
  psDes_Seguimiento TEXT, pXMLDes_Datos_Entrada LONGTEXT, psDes_Mensaje_Error TEXT, psNombre_Metodo VARCHAR(200),
  psNombre_Clase VARCHAR(500), psCod_Error_Interno VARCHAR(100), piCodigo_Valor_Tipo_Consecutivo_Error INT)
INSERT INTO Error (Cod_Sistema, Cod_Recurso, Codigo_Usuario, Des_Fuente, Des_Seguimiento, Des_Datos_Entrada,
  Des_Mensaje_Error, Nombre_Metodo, Nombre_Clase, Cod_Error_Interno)
VALUES (piCod_Sistema, piCod_Recurso, piCodigo_Usuario, psDes_Fuente, psDes_Seguimiento, pXMLDes_Datos_Entrada,
  psDes_Mensaje_Error, psNombre_Metodo, psNombre_Clase, psCod_Error_Interno)//

-- psRoles: códigos de rol separados por comas.
CREATE PROCEDURE Consultar_Usuario_Roles(piCodigo_Usuario INT, psIdentificacion VARCHAR(50), psIdentificador_Inicio_Sesion VARCHAR(100),
  psNombre_Completo VARCHAR(200), psRoles VARCHAR(1000), piCodigo_Sistema VARCHAR(10))
SELECT u.Codigo_Usuario AS USRCodigoUsuario, u.Consecutivo AS USRConsecutivo, u.Identificacion AS USRIdentificacion,
  u.Identificador_Inicio_Sesion AS USRIdentificador_Inicio_Sesion, u.Fecha_Nacimiento AS USRFecha_Nacimiento,
  u.Nombre AS USRNombre, u.Apellido AS USRApellido, u.Telefono AS USRTelefonoUsuario, u.Correo_Externo AS USRCorreoExternoUsuario,
  u.Indicador_Activo AS USRIndicadorActivo, u.Codigo_Entidad AS USRCodigoEntidad, u.Ind_Bloqueado AS USRIndBloqueado,
  u.Fec_Ultimo_Inicio_Sesion AS USRFecUltimoInicioSesion, u.Tipo_Usuario AS USRCodigoValor,
  t.Nombre_Catalogo AS TPUNombreCatalogo, t.Valor AS TPUValor, u.Tipo_Identificacion AS USRTipo_Identificacion,
  i.Nombre_Catalogo AS IDENombreCatalogo, i.Valor AS IDEValor
FROM Usuario u JOIN Valor_Catalogo t ON t.Codigo_Valor = u.Tipo_Usuario
  LEFT JOIN Valor_Catalogo i ON i.Codigo_Valor = u.Tipo_Identificacion
WHERE (piCodigo_Usuario IS NULL OR u.Codigo_Usuario = piCodigo_Usuario)
  AND (psIdentificacion IS NULL OR u.Identificacion = psIdentificacion)
  AND (psIdentificador_Inicio_Sesion IS NULL OR u.Identificador_Inicio_Sesion = psIdentificador_Inicio_Sesion)
  AND (psNombre_Completo IS NULL OR CONCAT(u.Nombre, ' ', u.Apellido) LIKE CONCAT('%', psNombre_Completo, '%'))
  AND (psRoles IS NULL AND piCodigo_Sistema IS NULL OR EXISTS (SELECT 1 FROM Usuario_Rol ur JOIN Rol r ON r.Codigo_Rol = ur.Codigo_Rol
    WHERE ur.Codigo_Usuario = u.Codigo_Usuario AND (psRoles IS NULL OR FIND_IN_SET(ur.Codigo_Rol, psRoles))
      AND (piCodigo_Sistema IS NULL OR r.Codigo_Sistema = piCodigo_Sistema)))//

CREATE PROCEDURE Obtener_Recursos_Autorizados_Por_Consecutivo(piCodigo_Sistema INT, piConsecutivo_Recurso VARCHAR(20))
SELECT r.Codigo_Recurso AS RecCodigoRecurso, r.Consecutivo_Recurso AS RecConsecutivoRecurso, r.Nombre_Recurso AS RecNombreRecurso,
  r.Titulo_Recurso AS RecTituloRecurso, r.Ruta AS RecRuta, p.Codigo_Recurso AS RecPadCodigoRecurso, p.Nombre_Recurso AS RecPadNombreRecurso
FROM Recurso r LEFT JOIN Recurso p ON p.Codigo_Recurso = r.Codigo_Recurso_Padre
WHERE r.Indicador_Activo AND (piCodigo_Sistema IS NULL OR r.Codigo_Sistema = piCodigo_Sistema)
  AND (piConsecutivo_Recurso IS NULL OR r.Consecutivo_Recurso = piConsecutivo_Recurso)//

CREATE PROCEDURE Obtener_Recurso(piCodigo_Recurso INT)
SELECT r.Codigo_Recurso AS RecCodigoRecurso, r.Nombre_Recurso AS RecNombreRecurso, r.Titulo_Recurso AS RecTituloRecurso,
  r.Descripcion_Recurso AS RecDescripcionRecurso, r.Ruta AS RecRuta, r.Orden_Recurso AS RecOrdenRecurso,
  r.Codigo_Sistema AS RecCodigoSistema, r.Indicador_Activo AS RecIndicadorActivo, r.Indicador_Bitacora AS RecIndicadorBitacora,
  p.Codigo_Recurso AS RecPadCodigoRecurso, p.Nombre_Recurso AS RecPadNombreRecurso, p.Titulo_Recurso AS RecPadTituloRecurso,
  p.Descripcion_Recurso AS RecPadDescripcionRecurso, p.Ruta AS RecPadRuta, p.Orden_Recurso AS RecPadOrdenRecurso,
  p.Codigo_Sistema AS RecPadCodigoSistema, p.Codigo_Recurso_Padre AS RecPadCodigoRecursoPadre,
  p.Indicador_Activo AS RecPadIndicadorActivo, p.Indicador_Bitacora AS RecPadIndicadorBitacora,
  t.Codigo_Valor AS TipRecCodigoValor, t.Nombre_Catalogo AS TipRecNombreCatalogo, t.Valor AS TipRecValor,
  t.Codigo_Valor_Padre AS TipRecCodigoValorPadre
FROM Recurso r JOIN Valor_Catalogo t ON t.Codigo_Valor = r.Tipo_Recurso
  LEFT JOIN Recurso p ON p.Codigo_Recurso = r.Codigo_Recurso_Padre
WHERE r.Codigo_Recurso = piCodigo_Recurso//

CREATE PROCEDURE Obtener_Sistema(piCodigo_Sistema INT)
SELECT s.Codigo_Sistema AS SisCodigoSistema, s.Consecutivo AS SisConsecutivo, s.Nombre_Sistema AS SisNombreSistema,
  s.Descripcion_Sistema AS SisDescripcionSistema, s.Fecha_Implementacion AS SisFechaImplementacion,
  s.Indicador_Activo AS SisIndicadorActivo, s.Url_Sistema AS SisUrlSistema, s.Encargado AS SisEncargado,
  s.Telefono_Encargado AS SisTelefono_Encargado, s.Correo_Encargado AS SisCorreo_Encargado, s.Ip_Smtp AS SisIp_Smtp,
  s.Correo_Sistema AS SisCorreo_Sistema, s.Usuario_Servidor AS SisUsuario_Servidor, s.Pass_Servidor AS SiSPass_Servidor,
  s.Indicador_SSL AS SisIndicadorSSL, s.Puerto AS SisPuerto, t.Codigo_Valor AS TipSisCodigoValor,
  t.Nombre_Catalogo AS TipSisNombreCatalogo, t.Valor AS TipSisValor, t.Codigo_Valor_Padre AS TipSisCodigoValorPadre,
  e.Nombre_Entidad AS EntNombre_Entidad, e.Codigo_Entidad AS EntCodigo_Entidad
FROM Sistema s LEFT JOIN Valor_Catalogo t ON t.Codigo_Valor = s.Tipo_Sistema
  LEFT JOIN Entidad e ON e.Codigo_Entidad = s.Codigo_Entidad
WHERE s.Codigo_Sistema = piCodigo_Sistema//

CREATE PROCEDURE Insertar_Alerta(piCodigo_Sistema INT, psAsunto VARCHAR(500), psMensaje LONGTEXT, psMensajeError TEXT,
  psCodigosDestinarios VARCHAR(1000), psCodigosDestinariosCC VARCHAR(1000), pbtInd_Enviado BOOLEAN,
  piCodigo_Valor_Tipo_Consecutivo_Sistema INT, piTipo_Notificacion INT, pbtInd_SMS BOOLEAN, psMensajeSMS VARCHAR(1000),
  piCodigo_Tipo_Movil INT, OUT piCodigoAlerta VARCHAR(10))
BEGIN
  INSERT INTO Alerta (Codigo_Sistema, Asunto, Mensaje, Mensaje_Error, Destinatarios, Destinatarios_CC, Ind_Enviado,
    Tipo_Notificacion, Ind_SMS, Mensaje_SMS, Codigo_Tipo_Movil)
  VALUES (piCodigo_Sistema, psAsunto, psMensaje, psMensajeError, psCodigosDestinarios, psCodigosDestinariosCC, pbtInd_Enviado,
    piTipo_Notificacion, pbtInd_SMS, psMensajeSMS, piCodigo_Tipo_Movil);
  SET piCodigoAlerta = LAST_INSERT_ID();
END//

CREATE PROCEDURE Insertar_Alerta_Anonima(piCodigo_Sistema INT, psAsunto VARCHAR(500), psMensaje LONGTEXT, psMensajeError TEXT,
  psCodigosDestinarios VARCHAR(1000), psCodigosDestinariosCC VARCHAR(1000), pbtInd_Enviado BOOLEAN,
  piCodigo_Valor_Tipo_Consecutivo_Sistema INT, piTipo_Notificacion INT, pbtInd_SMS BOOLEAN, psMensajeSMS VARCHAR(1000),
  piCodigo_Tipo_Movil INT, OUT piCodigoAlerta VARCHAR(10), psCorreoAnonimo VARCHAR(200), psTelefonoAnonimo VARCHAR(50))
BEGIN
  CALL Insertar_Alerta(piCodigo_Sistema, psAsunto, psMensaje, psMensajeError, psCodigosDestinarios, psCodigosDestinariosCC,
    pbtInd_Enviado, piCodigo_Valor_Tipo_Consecutivo_Sistema, piTipo_Notificacion, pbtInd_SMS, psMensajeSMS, piCodigo_Tipo_Movil, piCodigoAlerta);
  UPDATE Alerta SET Correo_Anonimo = psCorreoAnonimo, Telefono_Anonimo = psTelefonoAnonimo WHERE Codigo_Alerta = piCodigoAlerta;
END//

CREATE PROCEDURE Insertar_Adjuntos_Alerta(piCodigo_Alerta INT, psAdjunto LONGBLOB, psNombreAdjunto VARCHAR(300))
INSERT INTO Adjunto_Alerta (Codigo_Alerta, Adjunto, Nombre_Adjunto) VALUES (piCodigo_Alerta, psAdjunto, psNombreAdjunto)//

DELIMITER ;
