-- Bases de datos SIA y SIA_SEGURIDAD del SIAP (MariaDB): tablas. Se recrean en cada carga.
DROP DATABASE IF EXISTS SIA;
CREATE DATABASE SIA CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
USE SIA;

CREATE TABLE Campo_Codificado (
  Codigo_Campo_Codificado INT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL);

CREATE TABLE Detalle_Campo_Codificado (
  Codigo INT PRIMARY KEY,
  Codigo_Campo_Codificado INT NOT NULL REFERENCES Campo_Codificado (Codigo_Campo_Codificado),
  Descripcion VARCHAR(100) NOT NULL);

CREATE TABLE Modulo (
  Codigo_Modulo INT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL);

CREATE TABLE Parametro_General (
  Codigo_Parametro_General INT PRIMARY KEY,
  Codigo_Modulo INT NULL,
  Nombre VARCHAR(100) NOT NULL,
  Descripcion VARCHAR(300) NULL,
  Valor VARCHAR(1000) NULL,
  Tipo_Parametro INT NULL,
  Fecha_Inicio_Vigencia DATETIME NULL,
  Fecha_Fin_Vigencia DATETIME NULL,
  Usuario_Adicion INT NULL,
  Fecha_Adicion DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  Usuario_Modificacion INT NULL,
  Fecha_Modificacion DATETIME NULL);

CREATE TABLE Configuracion_Alerta (
  Codigo_Alerta INT PRIMARY KEY,
  Asunto VARCHAR(300) NOT NULL,
  Mensaje TEXT NOT NULL,
  Indicador_Activo BOOLEAN NOT NULL,
  Cantidad_Dias INT NOT NULL DEFAULT 0,
  Mensaje_SMS VARCHAR(300) NULL,
  Indicador_SMS BOOLEAN NOT NULL DEFAULT 0,
  Enviar_Encargado BOOLEAN NOT NULL DEFAULT 0,
  Comunicar_Configuracion BOOLEAN NULL);

CREATE TABLE Configuracion_Texto (
  Codigo_Texto INT PRIMARY KEY,
  Nombre_Texto VARCHAR(200) NOT NULL,
  Texto TEXT NOT NULL,
  Proceso VARCHAR(100) NOT NULL,
  Indicador_Activo BOOLEAN NOT NULL,
  Usuario_Adicion INT NOT NULL,
  Fecha_Adicion DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Usuario_Modificacion INT NULL,
  Fecha_Modificacion DATETIME NULL);

CREATE TABLE Formato (
  Codigo_Formato INT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  Extension VARCHAR(10) NOT NULL,
  Tamano_Maximo INT NULL, -- MB
  Indicador_Activo BOOLEAN NOT NULL,
  Usuario_Adicion INT NOT NULL,
  Fecha_Adicion DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Usuario_Modificacion INT NULL,
  Fecha_Modificacion DATETIME NULL);

CREATE TABLE Configuracion_Imagen (
  Codigo_Imagen INT PRIMARY KEY,
  Fecha_Carga DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Codigo_Formato INT NULL REFERENCES Formato (Codigo_Formato),
  Nombre_Archivo VARCHAR(150) NULL,
  Ruta_Archivo VARCHAR(300) NULL,
  Descripcion_Archivo VARCHAR(300) NULL,
  Estado BOOLEAN NOT NULL,
  Archivo LONGBLOB NULL,
  Usuario_Adicion INT NOT NULL,
  Fecha_Adicion DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Usuario_Modificacion INT NULL,
  Fecha_Modificacion DATETIME NULL);

CREATE TABLE Funcionario (
  Codigo_Usuario INT PRIMARY KEY,
  Usuario_SIA VARCHAR(50) NOT NULL,
  Nombre_Funcionario VARCHAR(100) NOT NULL,
  Apellidos_Funcionario VARCHAR(100) NOT NULL,
  Tipo_Identificacion INT NULL,
  Identificacion VARCHAR(50) NOT NULL,
  Correo_Electronico VARCHAR(200) NULL,
  Puesto VARCHAR(100) NULL,
  Dependencia VARCHAR(100) NULL,
  Codigo_Supervisor INT NULL,
  Indicador_Auditoria BOOLEAN NOT NULL DEFAULT 0,
  Indicador_Activo BOOLEAN NOT NULL);

CREATE TABLE Consecutivo (
  Tipo_Consecutivo INT PRIMARY KEY,
  Valor INT NOT NULL);

CREATE TABLE Denuncia (
  Codigo_Denuncia INT AUTO_INCREMENT PRIMARY KEY,
  Numero_Denuncia VARCHAR(50) NOT NULL UNIQUE,
  Estado INT NOT NULL REFERENCES Detalle_Campo_Codificado (Codigo),
  Indicador_Anonima BOOLEAN NOT NULL,
  Fecha_Denuncia DATETIME NOT NULL,
  Referencia VARCHAR(500) NOT NULL,
  Detalle TEXT NULL,
  Lugar_Incidente VARCHAR(500) NULL,
  Correo_Resolucion VARCHAR(200) NULL,
  Indicador_Ente_Externo BOOLEAN NOT NULL DEFAULT 0,
  Fecha_Finalizacion DATETIME NULL,
  Usuario_Adicion INT NULL,
  Fecha_Adicion DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Usuario_Modificacion INT NULL,
  Fecha_Modificacion DATETIME NULL);

CREATE TABLE Denunciante (
  Codigo_Denunciante INT AUTO_INCREMENT PRIMARY KEY,
  Codigo_Denuncia INT NOT NULL REFERENCES Denuncia (Codigo_Denuncia),
  Tipo_Identificacion INT NOT NULL,
  Identificacion VARCHAR(50) NOT NULL,
  Nombre VARCHAR(100) NOT NULL,
  Apellidos VARCHAR(100) NOT NULL,
  Direccion VARCHAR(500) NULL,
  Correo VARCHAR(200) NULL,
  Telefono VARCHAR(50) NULL);

CREATE TABLE Documento_Denuncia (
  Codigo_Documento_Denuncia INT AUTO_INCREMENT PRIMARY KEY,
  Codigo_Denuncia INT NOT NULL REFERENCES Denuncia (Codigo_Denuncia),
  Numero_Documento INT NOT NULL,
  Descripcion_Archivo VARCHAR(500) NOT NULL,
  Nombre_Archivo VARCHAR(150) NOT NULL,
  Ubicacion_Archivo VARCHAR(500) NULL,
  Codigo_Formato INT NOT NULL REFERENCES Formato (Codigo_Formato),
  Archivo LONGBLOB NOT NULL,
  Indicador_Activo BOOLEAN NOT NULL,
  Usuario_Adicion INT NOT NULL,
  Fecha_Adicion DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Usuario_Modificacion INT NULL,
  Fecha_Modificacion DATETIME NULL);

DROP DATABASE IF EXISTS SIA_SEGURIDAD;
CREATE DATABASE SIA_SEGURIDAD CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
USE SIA_SEGURIDAD;

-- Valores de catálogo: tipos de usuario, identificación, recurso, sistema y notificación.
CREATE TABLE Valor_Catalogo (
  Codigo_Valor INT PRIMARY KEY,
  Nombre_Catalogo VARCHAR(100) NOT NULL,
  Valor VARCHAR(100) NULL,
  Codigo_Valor_Padre INT NULL);

CREATE TABLE Entidad (
  Codigo_Entidad INT PRIMARY KEY,
  Nombre_Entidad VARCHAR(200) NOT NULL);

CREATE TABLE Sistema (
  Codigo_Sistema INT PRIMARY KEY,
  Consecutivo VARCHAR(20) NOT NULL,
  Nombre_Sistema VARCHAR(100) NOT NULL,
  Descripcion_Sistema VARCHAR(300) NOT NULL,
  Fecha_Implementacion DATETIME NOT NULL,
  Indicador_Activo BOOLEAN NOT NULL,
  Url_Sistema VARCHAR(300) NULL,
  Encargado VARCHAR(100) NULL,
  Telefono_Encargado VARCHAR(50) NULL,
  Correo_Encargado VARCHAR(200) NULL,
  Ip_Smtp VARCHAR(100) NULL,
  Correo_Sistema VARCHAR(200) NULL,
  Usuario_Servidor VARCHAR(100) NULL,
  Pass_Servidor VARCHAR(100) NULL,
  Indicador_SSL BOOLEAN NOT NULL DEFAULT 0,
  Puerto INT NULL,
  Tipo_Sistema INT NULL REFERENCES Valor_Catalogo (Codigo_Valor),
  Codigo_Entidad INT NULL REFERENCES Entidad (Codigo_Entidad));

CREATE TABLE Recurso (
  Codigo_Recurso INT PRIMARY KEY,
  Consecutivo_Recurso VARCHAR(20) NOT NULL,
  Nombre_Recurso VARCHAR(100) NOT NULL,
  Titulo_Recurso VARCHAR(200) NOT NULL,
  Descripcion_Recurso VARCHAR(300) NOT NULL,
  Ruta VARCHAR(300) NULL,
  Orden_Recurso INT NOT NULL,
  Codigo_Sistema INT NOT NULL REFERENCES Sistema (Codigo_Sistema),
  Codigo_Recurso_Padre INT NULL,
  Tipo_Recurso INT NOT NULL REFERENCES Valor_Catalogo (Codigo_Valor),
  Indicador_Activo BOOLEAN NOT NULL,
  Indicador_Bitacora BOOLEAN NOT NULL);

CREATE TABLE Usuario (
  Codigo_Usuario INT PRIMARY KEY,
  Consecutivo VARCHAR(20) NOT NULL,
  Identificacion VARCHAR(50) NOT NULL,
  Identificador_Inicio_Sesion VARCHAR(100) NOT NULL,
  Fecha_Nacimiento VARCHAR(10) NULL,
  Nombre VARCHAR(100) NULL,
  Apellido VARCHAR(100) NULL,
  Telefono VARCHAR(50) NULL,
  Correo_Externo VARCHAR(200) NULL,
  Indicador_Activo BOOLEAN NOT NULL,
  Codigo_Entidad INT NULL,
  Ind_Bloqueado BOOLEAN NULL,
  Fec_Ultimo_Inicio_Sesion DATETIME NULL,
  Tipo_Usuario INT NOT NULL REFERENCES Valor_Catalogo (Codigo_Valor),
  Tipo_Identificacion INT NULL REFERENCES Valor_Catalogo (Codigo_Valor));

CREATE TABLE Rol (
  Codigo_Rol INT PRIMARY KEY,
  Nombre_Rol VARCHAR(100) NOT NULL,
  Codigo_Sistema INT NOT NULL REFERENCES Sistema (Codigo_Sistema));

CREATE TABLE Usuario_Rol (
  Codigo_Usuario INT NOT NULL,
  Codigo_Rol INT NOT NULL,
  PRIMARY KEY (Codigo_Usuario, Codigo_Rol));

CREATE TABLE Transaccion (
  Codigo_Transaccion INT AUTO_INCREMENT PRIMARY KEY,
  Codigo_Sistema INT NULL,
  Codigo_Usuario INT NULL,
  Direccion_IP VARCHAR(50) NULL,
  Objeto_Detalle LONGTEXT NULL,
  Tipo_Transaccion INT NULL,
  Operacion VARCHAR(500) NULL,
  Codigo_Recurso INT NULL,
  Detalle_Transaccion LONGTEXT NULL,
  Fecha DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

CREATE TABLE Error (
  Codigo_Error INT AUTO_INCREMENT PRIMARY KEY,
  Cod_Sistema INT NULL,
  Cod_Recurso INT NULL,
  Codigo_Usuario INT NULL,
  Des_Fuente VARCHAR(500) NULL,
  Des_Seguimiento TEXT NULL,
  Des_Datos_Entrada LONGTEXT NULL,
  Des_Mensaje_Error TEXT NULL,
  Nombre_Metodo VARCHAR(200) NULL,
  Nombre_Clase VARCHAR(500) NULL,
  Cod_Error_Interno VARCHAR(100) NULL,
  Fecha DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

CREATE TABLE Alerta (
  Codigo_Alerta INT AUTO_INCREMENT PRIMARY KEY,
  Codigo_Sistema INT NULL,
  Asunto VARCHAR(500) NULL,
  Mensaje LONGTEXT NULL,
  Mensaje_Error TEXT NULL,
  Destinatarios VARCHAR(1000) NULL,
  Destinatarios_CC VARCHAR(1000) NULL,
  Ind_Enviado BOOLEAN NULL,
  Tipo_Notificacion INT NULL,
  Ind_SMS BOOLEAN NULL,
  Mensaje_SMS VARCHAR(1000) NULL,
  Codigo_Tipo_Movil INT NULL,
  Correo_Anonimo VARCHAR(200) NULL,
  Telefono_Anonimo VARCHAR(50) NULL,
  Fecha DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

CREATE TABLE Adjunto_Alerta (
  Codigo_Adjunto INT AUTO_INCREMENT PRIMARY KEY,
  Codigo_Alerta INT NOT NULL REFERENCES Alerta (Codigo_Alerta),
  Adjunto LONGBLOB NULL,
  Nombre_Adjunto VARCHAR(300) NULL);
