-- Datos iniciales. Códigos tomados de MELVATIA.SIAP.Entidades/src/Enumeraciones.cs; usuario 1 = usuario de procesos, sistema 1 = SIAP.
USE SIA;

INSERT INTO Campo_Codificado VALUES (1, 'Tipos de parámetro'), (5, 'Tipos de identificación'), (52, 'Estados de denuncia');

INSERT INTO Detalle_Campo_Codificado VALUES
  (1, 1, 'Técnico'), (2, 1, 'Negocio'), (3, 1, 'General'), (4, 1, 'Cadena'),
  (11, 5, 'Cédula física'), (12, 5, 'Cédula de residencia'), (13, 5, 'Pasaporte'), (229, 5, 'Cédula jurídica'),
  (221, 52, 'Registrada'), (222, 52, 'Para trámite'), (223, 52, 'En revisión'),
  (224, 52, 'Revisada'), (225, 52, 'Desestimada'), (226, 52, 'Admitida');

INSERT INTO Modulo VALUES (1, 'Denuncias');

INSERT INTO Parametro_General (Codigo_Parametro_General, Codigo_Modulo, Nombre, Descripcion, Valor, Tipo_Parametro, Fecha_Inicio_Vigencia, Usuario_Adicion) VALUES
  (1, 1, 'OrdenNombreFuncionarios', 'Nombre antes de los apellidos', 'True', 3, '2024-01-01', 1),
  (48, 1, 'IndicadorLineaEncabezadoReporte', 'Línea bajo el encabezado de los reportes', 'True', 3, '2024-01-01', 1),
  (49, 1, 'IndicadorLineaPiePaginaReporte', 'Línea sobre el pie de página de los reportes', 'True', 3, '2024-01-01', 1),
  (58, 1, 'ReporteFormatoEncabezado', 'Diseño del encabezado de los reportes (1 a 6)', '1', 3, '2024-01-01', 1),
  (59, 1, 'ReporteFormatoPiePagina', 'Diseño del pie de página de los reportes (1 a 4)', '1', 3, '2024-01-01', 1),
  (95, 1, 'TipoFuenteInformes', 'Fuente de los informes', 'Arial', 4, '2024-01-01', 1),
  (96, 1, 'TamannoFuenteInformes', 'Tamaño de la fuente de los informes', '10', 3, '2024-01-01', 1),
  (120, 1, 'EstructuraNumeroDenuncia', 'Número de denuncia', 'DEN-{Anno}-{Consecutivo}', 4, '2024-01-01', 1),
  (121, 1, 'EstructuraNombreArchivoDenuncia', 'Nombre de los archivos de una denuncia', '{NumeroDenuncia}_{NumeroDocumento}_{DescripcionArchivo}', 4, '2024-01-01', 1),
  (137, 1, 'CorreoNotificacionesDefectoDenuncia', 'Correo por defecto para notificar al denunciante', 'denuncias@correo.example', 4, '2024-01-01', 1),
  (146, 1, 'MensajeConfirmacionFinalizarRegistroDenuncia', 'Confirmación al finalizar el registro', '¿Desea finalizar el registro de la denuncia?', 4, '2024-01-01', 1),
  (147, 1, 'TituloPantallaRegistroDenuncia', 'Título de la pantalla de registro', 'Registro de denuncias', 4, '2024-01-01', 1),
  (230, 1, 'IndicadorMostrarLineamientos', 'Mostrar los lineamientos antes del registro', 'True', 3, '2024-01-01', 1);

INSERT INTO Configuracion_Alerta (Codigo_Alerta, Asunto, Mensaje, Indicador_Activo, Mensaje_SMS, Comunicar_Configuracion) VALUES
  (158, 'Denuncia {numeroDenuncia} para trámite',
   '<p>En {sistema} se registró la denuncia {numeroDenuncia} ({referencia}) de {denunciante}. Puede consultarla en {opcionSistema}.</p>',
   1, 'Denuncia {numeroDenuncia} para trámite', 0),
  (169, 'Denuncia {numeroDenuncia} sin correo para resolución',
   '<p>La denuncia {numeroDenuncia} se registró sin correo para comunicar la resolución.</p>', 1, NULL, 0);

INSERT INTO Configuracion_Texto (Codigo_Texto, Nombre_Texto, Texto, Proceso, Indicador_Activo, Usuario_Adicion) VALUES
  (6, 'Encabezado de reportes', '<p><strong>{Entidad}</strong></p><p>Sistema de denuncias</p>', 'Reportes', 1, 1),
  (7, 'Pie de página de reportes', '<p>Documento generado por el SIAP.</p>', 'Reportes', 1, 1),
  (12, 'Instrucciones para registrar una denuncia',
   '<p>Complete los datos de la denuncia. Si desea, indique sus datos personales o registre la denuncia de forma anónima.</p><p>Adjunte los documentos que respalden los hechos y finalice el registro.</p>',
   'Denuncias', 1, 1),
  (32, 'Formulario de hechos', '<p>Describa los hechos: qué sucedió, cuándo, dónde y quiénes participaron.</p>', 'Denuncias', 1, 1),
  (33, 'Formulario de resolución', '<p>Indique la resolución de la denuncia.</p>', 'Denuncias', 1, 1);

INSERT INTO Formato (Codigo_Formato, Descripcion, Extension, Tamano_Maximo, Indicador_Activo, Usuario_Adicion) VALUES
  (1, 'Documento PDF', 'pdf', 10, 1, 1), (2, 'Documento de Word', 'docx', 10, 1, 1), (3, 'Documento de Word 97', 'doc', 10, 1, 1),
  (4, 'Hoja de Excel', 'xlsx', 10, 1, 1), (5, 'Imagen JPG', 'jpg', 5, 1, 1), (6, 'Imagen PNG', 'png', 5, 1, 1),
  (7, 'Texto', 'txt', 2, 1, 1);

INSERT INTO Configuracion_Imagen (Codigo_Imagen, Codigo_Formato, Nombre_Archivo, Descripcion_Archivo, Estado, Archivo, Usuario_Adicion) VALUES
  (1, 6, 'encabezado.png', 'Logo del encabezado', 1, 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c4944415478da637070700000018400c1bda2ba380000000049454e44ae426082, 1),
  (2, 6, 'pie.png', 'Imagen del pie de página', 1, 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c4944415478da637070700000018400c1bda2ba380000000049454e44ae426082, 1);

INSERT INTO Funcionario VALUES
  (2, 'amora', 'Ana', 'Mora Solano', 11, '1-0111-0222', 'amora@correo.example', 'Supervisora de denuncias', 'Denuncias', NULL, 1, 1),
  (3, 'jsolis', 'Juan', 'Solís Vega', 11, '2-0333-0444', 'jsolis@correo.example', 'Tramitador de denuncias', 'Denuncias', 2, 1, 1),
  (4, 'lrojas', 'Laura', 'Rojas Pérez', 11, '3-0555-0666', 'lrojas@correo.example', 'Tramitadora de denuncias', 'Denuncias', 2, 0, 1);

INSERT INTO Consecutivo VALUES (227, 1);

INSERT INTO Denuncia (Codigo_Denuncia, Numero_Denuncia, Estado, Indicador_Anonima, Fecha_Denuncia, Referencia, Detalle,
  Lugar_Incidente, Correo_Resolucion, Fecha_Finalizacion, Usuario_Adicion, Fecha_Adicion) VALUES
  (1, 'DEN-2025-00001', 222, 0, '2025-01-15 09:30:00', 'Uso indebido de vehículo oficial',
   '<p>Un vehículo oficial se usa los fines de semana para asuntos personales.</p>', 'San José', 'mvargas@correo.example',
   '2025-01-15 09:45:00', 1, '2025-01-15 09:30:00');

INSERT INTO Denunciante (Codigo_Denuncia, Tipo_Identificacion, Identificacion, Nombre, Apellidos, Direccion, Correo, Telefono) VALUES
  (1, 11, '1-0234-0567', 'María', 'Vargas Castro', 'San José', 'mvargas@correo.example', '2222-3333');

INSERT INTO Documento_Denuncia (Codigo_Denuncia, Numero_Documento, Descripcion_Archivo, Nombre_Archivo, Codigo_Formato, Archivo,
  Indicador_Activo, Usuario_Adicion, Fecha_Adicion) VALUES
  (1, 1, 'Detalle de las fechas', 'DEN-2025-00001_1_Detalle de las fechas.txt', 7,
   'Sábado 4 y domingo 5 de enero, placa 000-000.', 1, 1, '2025-01-15 09:40:00');

USE SIA_SEGURIDAD;

INSERT INTO Valor_Catalogo VALUES
  (1, 'Funcionario', 'Interno', NULL), (2, 'Externo', 'Externo', NULL),
  (11, 'Cédula física', '0-0000-0000', NULL),
  (20, 'Pantalla', 'Pantalla', NULL), (21, 'Acción', 'Acción', 20),
  (30, 'Web', 'Web', NULL), (40, 'Correo electrónico', 'Correo', NULL);

INSERT INTO Entidad VALUES (1, 'Institución de ejemplo');

INSERT INTO Sistema (Codigo_Sistema, Consecutivo, Nombre_Sistema, Descripcion_Sistema, Fecha_Implementacion, Indicador_Activo,
  Url_Sistema, Encargado, Correo_Encargado, Correo_Sistema, Tipo_Sistema, Codigo_Entidad) VALUES
  (1, 'SIS001', 'SIAP', 'Sistema de denuncias', '2024-01-01', 1, 'http://127.0.0.1:8080/', 'Ana Mora Solano', 'amora@correo.example', 'siap@correo.example', 30, 1);

INSERT INTO Recurso VALUES
  (4227, 'REC4227', 'SIARegistrarDenuncias', 'Registrar denuncias', 'Pantalla de registro de denuncias', 'SIARegistrarDenuncia.aspx', 1, 1, NULL, 20, 1, 1),
  (4231, 'REC4231', 'SIAImbRegistrarDenuncia', 'Registrar denuncia', 'Registrar una denuncia', NULL, 1, 1, 4227, 21, 1, 1),
  (4234, 'REC4234', 'SIAImbFinalizarRegistro', 'Finalizar registro', 'Finalizar el registro de una denuncia', NULL, 2, 1, 4227, 21, 1, 1),
  (4236, 'REC4236', 'SIAImbRegistrarDocDenuncia', 'Registrar documento', 'Registrar un documento de la denuncia', NULL, 3, 1, 4227, 21, 1, 1),
  (4238, 'REC4238', 'SIAImbActualizarDocDenuncia', 'Actualizar documento', 'Actualizar un documento de la denuncia', NULL, 4, 1, 4227, 21, 1, 1),
  (4240, 'REC4240', 'SIAImbGenerarInformeDenuncia', 'Generar informe', 'Generar el informe de la denuncia', NULL, 5, 1, 4227, 21, 1, 1);

INSERT INTO Usuario (Codigo_Usuario, Consecutivo, Identificacion, Identificador_Inicio_Sesion, Nombre, Apellido, Correo_Externo,
  Indicador_Activo, Codigo_Entidad, Ind_Bloqueado, Tipo_Usuario, Tipo_Identificacion) VALUES
  (1, 'USR001', '0-0000-0001', 'procesos', 'Procesos', 'SIAP', 'siap@correo.example', 1, 1, 0, 1, NULL),
  (2, 'USR002', '1-0111-0222', 'amora', 'Ana', 'Mora Solano', 'amora@correo.example', 1, 1, 0, 1, 11),
  (3, 'USR003', '2-0333-0444', 'jsolis', 'Juan', 'Solís Vega', 'jsolis@correo.example', 1, 1, 0, 1, 11),
  (4, 'USR004', '3-0555-0666', 'lrojas', 'Laura', 'Rojas Pérez', 'lrojas@correo.example', 1, 1, 0, 1, 11);

INSERT INTO Rol VALUES (16, 'Supervisor de denuncias', 1), (17, 'Tramitador de denuncias', 1), (18, 'Emisor de resoluciones', 1);

INSERT INTO Usuario_Rol VALUES (2, 16), (3, 17), (4, 17), (4, 18);
