// Registro de una denuncia: datos, denunciante, documentos (Web API + ServicioDenuncias.asmx) y finalización.
(function () {
    var $ = function (id) { return document.getElementById(id); };
    var requerido = function () { return SIA.valor('hdfEtqRequerido'); };
    var mascara = '', formato = null, codigoEdicion = null, documentos = [];

    function api(ruta, datos) {
        return fetch('api/' + ruta, {
            method: 'POST', credentials: 'same-origin', body: datos,
            headers: { 'Tab-GUID': SIA.guid, 'Accept': 'application/json' }
        }).then(SIA.respuesta);
    }

    function datosSesionArchivo() {
        var f = new FormData();
        f.append('variableSessionArchivo', SIA.valor('hdfSessionArchivo') + SIA.guid);
        f.append('variableSessionNombreArchivo', SIA.valor('hdfSessionNombreArchivo') + SIA.guid);
        return f;
    }

    function correoValido(c) { return !c || /^[^@\s]+@[^@\s]+\.[^@\s]+$/.test(c); }

    function aplicarMascara(valor) {
        if (!mascara) return valor;
        var limpio = valor.replace(mascara.indexOf('A') < 0 ? /\D/g : /[^0-9A-Za-z]/g, ''), r = '', j = 0;
        for (var i = 0; i < mascara.length && j < limpio.length; i++) {
            var c = mascara.charAt(i);
            r += (c === '0' || c === 'A') ? limpio.charAt(j++) : c;
        }
        return r;
    }

    function cargarTiposIdentificacion() {
        SIA.servicio('ConsultarTiposIdentificacion').then(function (tipos) {
            (tipos || []).forEach(function (t) {
                var o = document.createElement('option');
                o.value = t.Codigo; o.textContent = t.Descripcion;
                $('ddlTipoIdentificacion').appendChild(o);
            });
        }).catch(function (e) { SIA.poner('errTipoIdentificacion', SIA.error(e)); });
    }

    function cambiarTipoIdentificacion() {
        var tipo = $('ddlTipoIdentificacion').value;
        mascara = '';
        $('txtIdentificacionDenunciante').placeholder = '';
        if (!tipo) return;
        SIA.servicio('ObtenerMascara', { tipoIdentificacion: tipo }).then(function (m) {
            mascara = m || '';
            $('txtIdentificacionDenunciante').placeholder = mascara;
            $('txtIdentificacionDenunciante').value = aplicarMascara($('txtIdentificacionDenunciante').value);
        });
    }

    function consultarDenunciante() {
        var identificacion = $('txtIdentificacionDenunciante').value.trim();
        $('hdfCodigoDenunciante').value = '';
        if (!identificacion) return;
        SIA.servicio('ConsultarDenunciante', { identificacion: identificacion, codigoDenuncia: null }).then(function (d) {
            var encontrado = d && d.CodigoDenunciante !== null && d.CodigoDenunciante !== undefined;
            $('txtNombreDenunciante').value = encontrado ? d.Nombre || '' : '';
            $('txtApellidosDenunciante').value = encontrado ? d.Apellidos || '' : '';
            if (!encontrado) return;
            $('hdfCodigoDenunciante').value = d.CodigoDenunciante;
            if (d.TipoIdentificacion && d.TipoIdentificacion.Codigo) $('ddlTipoIdentificacion').value = d.TipoIdentificacion.Codigo;
        }).catch(function (e) { SIA.poner('errIdentificacionDenunciante', SIA.error(e)); });
    }

    // ---- Documentos ----
    function cargarDocumentos() {
        SIA.poner('lblErrorDocsTab', '');
        return SIA.servicio('ConsultarDocumentosDenuncia').then(function (lista) {
            documentos = lista || [];
            var cuerpo = document.querySelector('#tblDocumentos tbody');
            cuerpo.innerHTML = '';
            documentos.forEach(function (d) {
                var fila = cuerpo.insertRow();
                [d.NumeroDocumento, d.DescripcionArchivo, d.NombreArchivo, d.Formato ? d.Formato.Descripcion : ''].forEach(function (v) {
                    fila.insertCell().textContent = v === null || v === undefined ? '' : v;
                });
                var activo = document.createElement('input');
                activo.type = 'checkbox'; activo.checked = !!d.IndicadorActivo;
                activo.addEventListener('change', function () {
                    SIA.servicio('ActualizarIndActivoDocumento', { codigoDocumentoDenuncia: d.CodigoDocumentoDenuncia, indicadorActivo: activo.checked })
                        .then(cargarDocumentos).catch(errorDocumentos);
                });
                fila.insertCell().appendChild(activo);
                var acciones = fila.insertCell();
                boton(acciones, SIA.valor('hdfEtqActualizar'), function () { abrirDocumento(d); });
                boton(acciones, SIA.valor('hdfEtqEliminar'), function () { eliminarDocumento(d); });
                boton(acciones, SIA.valor('hdfEtqDescargar'), function () { descargarDocumento(d); });
            });
        }).catch(errorDocumentos);
    }

    function boton(celda, texto, accion) {
        var b = document.createElement('button');
        b.type = 'button'; b.textContent = texto;
        b.addEventListener('click', accion);
        celda.appendChild(b);
    }

    function errorDocumentos(e) { SIA.poner('lblErrorDocsTab', SIA.error(e)); }

    function limpiarErroresDocumento() {
        ['lblDocumentoDenunciaRequerido', 'errDescripcionDocumento', 'errFormato'].forEach(function (id) { SIA.poner(id, ''); });
    }

    function abrirDocumento(d) {
        codigoEdicion = d ? d.CodigoDocumentoDenuncia : null;
        formato = d && d.Formato ? { codigo: d.Formato.CodigoFormato, extension: d.Formato.Descripcion } : null;
        $('fuplArchivo').value = '';
        $('txtUbicacion').value = d ? d.UbicacionArchivo || '' : '';
        $('txtNombreDocumento').value = d ? d.UbicacionArchivo || '' : '';
        $('txtNombre').value = d ? d.NombreArchivo || '' : '';
        $('txtNumeroDocumento').value = d ? d.NumeroDocumento : '';
        $('txtDescripcionDocumento').value = d ? d.DescripcionArchivo || '' : '';
        $('txtFormato').value = formato ? formato.extension : '';
        $('cbxEstadoDocumento').checked = d ? !!d.IndicadorActivo : true;
        $('hdfDocumentoValido').value = d ? 'true' : '';
        $('imbCargarDocumentoDenuncia').hidden = !!d;
        $('imbActualizarDocumentoDenuncia').hidden = !d;
        limpiarErroresDocumento();
        $('divDocumento').hidden = false;
        return api('FileUpload/ClearFile', datosSesionArchivo()).catch(errorDocumentos);
    }

    function seleccionarArchivo() {
        var archivo = $('fuplArchivo').files[0];
        limpiarErroresDocumento();
        $('hdfDocumentoValido').value = '';
        if (!archivo) return;
        var extension = archivo.name.lastIndexOf('.') >= 0 ? archivo.name.substring(archivo.name.lastIndexOf('.') + 1).toLowerCase() : '';
        $('txtUbicacion').value = $('fuplArchivo').value;
        $('txtNombreDocumento').value = archivo.name;
        $('txtFormato').value = extension;
        var maximoKb = parseInt(SIA.valor('hdfMaximoTamanoPermitidoConfig'), 10);
        if (maximoKb && archivo.size > maximoKb * 1024) {
            SIA.poner('errFormato', SIA.valor('hdfEtqTamanoMaximo') + ' ' + Math.floor(maximoKb / 1024) + SIA.valor('hdfEtqMB'));
            return;
        }
        SIA.servicio('ValidarFormato', { Formato: extension }).then(function (f) {
            if (!f) throw { archivo: SIA.valor('hdfErrorArchivo') };
            return SIA.servicio('ValidarTamano', { Formato: extension, Tamano: archivo.size }).then(function (t) {
                if (t.CodigoFormato === null) throw { archivo: SIA.valor('hdfErrorTamano') + ' ' + t.TamannoMaximo + SIA.valor('hdfEtqMB') };
                var datos = datosSesionArchivo();
                datos.append('Archivo', archivo, archivo.name);
                return api('FileUpload/CargarArchivo', datos).then(function (m) {
                    if (m && m.Descripcion) throw { archivo: SIA.mensaje(m.Descripcion) };
                    formato = { codigo: f.CodigoFormato, extension: extension };
                    $('hdfDocumentoValido').value = 'true';
                });
            });
        }).catch(function (e) { SIA.poner('errFormato', e.archivo || SIA.error(e)); });
    }

    function guardarDocumento() {
        var descripcion = $('txtDescripcionDocumento').value.trim();
        limpiarErroresDocumento();
        if ($('hdfDocumentoValido').value !== 'true') SIA.poner('lblDocumentoDenunciaRequerido', requerido());
        if (!descripcion) SIA.poner('errDescripcionDocumento', requerido());
        if ($('hdfDocumentoValido').value !== 'true' || !descripcion) return;
        var llamada = codigoEdicion === null
            ? SIA.servicio('InsertarDocumentoDenuncia', { descripcion: descripcion, codigoformato: formato.codigo, formato: formato.extension })
            : SIA.servicio('ActualizarDocumentoDenuncia', {
                codigoDocumentoDenuncia: codigoEdicion, indicadorActivo: $('cbxEstadoDocumento').checked,
                descripcion: descripcion, codigoformato: formato.codigo, formato: formato.extension
            });
        llamada.then(function () {
            $('divDocumento').hidden = true;
            return api('FileUpload/ClearFile', datosSesionArchivo());
        }).then(cargarDocumentos).catch(function (e) { SIA.poner('lblDocumentoDenunciaRequerido', SIA.error(e)); });
    }

    function eliminarDocumento(d) {
        if (!confirm(SIA.valor('hdfEliminarRegistro'))) return;
        SIA.servicio('EliminarDocumento', { codigoDocumentoDenuncia: d.CodigoDocumentoDenuncia }).then(cargarDocumentos).catch(errorDocumentos);
    }

    function descargarDocumento(d) {
        fetch('api/DescargarArchivo/DocumentoDenuncia?codigo=' + d.CodigoDocumentoDenuncia, {
            credentials: 'same-origin', headers: { 'Tab-GUID': SIA.guid }
        }).then(function (r) {
            if (!r.ok) throw new Error('');
            var nombre = r.headers.get('File-Name') || d.NombreArchivo;
            return r.blob().then(function (b) {
                var a = document.createElement('a');
                a.href = URL.createObjectURL(b); a.download = nombre;
                document.body.appendChild(a); a.click(); a.remove();
            });
        }).catch(errorDocumentos);
    }

    // ---- Denuncia ----
    function validar() {
        var ok = true, anonima = $('chkDenunciaAnonima').checked;
        function revisar(condicion, idError, texto) {
            SIA.poner(idError, condicion ? '' : texto);
            ok = ok && condicion;
        }
        var fecha = $('txtFechaDenuncia').value.trim();
        revisar(!fecha || /^\d{2}\/\d{2}\/\d{4}$/.test(fecha), 'errFechaDenuncia', SIA.valor('hdfEtqFormatoFechasIncorrecto'));
        revisar(!!$('txtReferenciaDenuncia').value.trim(), 'errReferenciaDenuncia', requerido());
        revisar(!!$('txtLugarIncidente').value.trim(), 'errLugarIncidente', requerido());
        revisar(correoValido($('txtCorreoResolucion').value.trim()), 'errCorreoResolucion', SIA.valor('hdfCorreoInvalido'));
        revisar(anonima || !!$('ddlTipoIdentificacion').value, 'errTipoIdentificacion', requerido());
        revisar(anonima || !!$('txtIdentificacionDenunciante').value.trim(), 'errIdentificacionDenunciante', requerido());
        revisar(anonima || !!$('txtNombreDenunciante').value.trim(), 'errNombreDenunciante', requerido());
        revisar(anonima || !!$('txtApellidosDenunciante').value.trim(), 'errApellidosDenunciante', requerido());
        revisar(anonima || correoValido($('txtCorreoDenunciante').value.trim()), 'errCorreoDenunciante', SIA.valor('hdfCorreoInvalido'));
        revisar(!!SIA.captcha(), 'errCaptcha', SIA.valor('hdfErrorCaptcha'));
        $('txtDetalleDenuncia').value = $('edtDetalleDenuncia').value;
        // El servicio lee el texto como JSON dos veces.
        return SIA.servicio('ValidarMinimos', { texto: JSON.stringify(JSON.stringify($('txtDetalleDenuncia').value)), valorMinimo: null }).then(function (r) {
            SIA.poner('errDetalleDenuncia', r.Codigo === 0 ? '' : r.Descripcion);
            return ok && r.Codigo === 0;
        });
    }

    function finalizar() {
        SIA.poner('pMensaje', '');
        validar().then(function (ok) {
            if (!ok) return;
            var correoResolucion = $('txtCorreoResolucion').value.trim();
            var pregunta = $('lblConfirmarGuardar').textContent.trim();
            if (!correoResolucion) pregunta += '\n' + $('errCorreoNotificacionConfirmar').textContent;
            if (!confirm(pregunta)) return;
            var anonima = $('chkDenunciaAnonima').checked;
            var campo = function (id) { return anonima ? '' : $(id).value.trim(); };
            return SIA.servicio('InsertarDenuncia', {
                IndicadorAnonima: anonima, Fecha: $('txtFechaDenuncia').value.trim(),
                Referencia: $('txtReferenciaDenuncia').value.trim(), Detalle: $('txtDetalleDenuncia').value,
                LugarIncidente: $('txtLugarIncidente').value.trim(), CorreoResolucion: correoResolucion,
                TipoIdentificacion: anonima || !$('ddlTipoIdentificacion').value ? null : parseInt($('ddlTipoIdentificacion').value, 10),
                Identificacion: campo('txtIdentificacionDenunciante'), CodigoDenunciante: anonima ? '' : $('hdfCodigoDenunciante').value,
                Nombre: campo('txtNombreDenunciante'), Apellidos: campo('txtApellidosDenunciante'), Direccion: campo('txtDireccion'),
                Correo: campo('txtCorreoDenunciante'), Telefono: campo('txtTelefonoDenunciante'), Captcha: SIA.captcha()
            }).then(function (m) {
                if (m.Codigo === 8125) {
                    SIA.poner('errCaptcha', SIA.valor('hdfErrorCaptcha'));
                } else if (m.Codigo !== 0) {
                    SIA.poner('pMensaje', SIA.mensaje(m.Descripcion));
                } else {
                    SIA.poner('pResultado', SIA.mensaje(m.Descripcion));
                    SIA.poner('strNumeroDenuncia', m.DatosObjeto);
                    var reporte = 'DescargarArchivo.aspx?RptDenunciaRegistro=' + encodeURIComponent(m.Datos);
                    $('lnkReporte').href = reporte + '&word=false&pdf=true&indDocs=false';
                    $('lnkReporteWord').href = reporte + '&word=true&pdf=false&indDocs=' + $('chkAdjuntarDocumentos').checked;
                    $('divRegistro').hidden = true;
                    $('divResultado').hidden = false;
                }
            });
        }).catch(function (e) {
            SIA.poner('pMensaje', SIA.error(e));
        }).then(function () {
            if (window.grecaptcha) grecaptcha.reset();
        });
    }

    function alHacerClic(id, accion) {
        $(id).addEventListener('click', function (e) { e.preventDefault(); accion(); });
    }

    document.addEventListener('DOMContentLoaded', function () {
        SIA.guid = SIA.valor('hdfGuid');
        var formulario = document.forms[0];
        formulario.addEventListener('submit', function (e) { e.preventDefault(); });
        formulario.addEventListener('keydown', function (e) {
            if (e.key === 'Enter' && e.target.tagName !== 'TEXTAREA') e.preventDefault();
        });
        if (SIA.valor('hdfMostrarLineamientos').toLowerCase() === 'true') {
            $('divLineamientos').hidden = false;
            $('divRegistro').hidden = true;
        }
        alHacerClic('btnAceptarLineamientos', function () {
            $('divLineamientos').hidden = true;
            $('divRegistro').hidden = false;
        });
        alHacerClic('imbInstrucciones', function () {
            var div = $('divInstrucciones');
            if (!div.hidden) { div.hidden = true; return; }
            SIA.servicio('ConsultarTextoInstrucciones').then(function (texto) {
                $('divTextoInstrucciones').innerHTML = texto || '';
                div.hidden = false;
            }).catch(function (e) { SIA.poner('pMensaje', SIA.error(e)); });
        });
        $('chkDenunciaAnonima').addEventListener('change', function () { $('fsDenunciante').hidden = this.checked; });
        $('chkAdjuntarDocumentos').addEventListener('change', function () {
            $('lnkReporteWord').href = $('lnkReporteWord').href.replace(/indDocs=\w+/, 'indDocs=' + this.checked);
        });
        $('ddlTipoIdentificacion').addEventListener('change', cambiarTipoIdentificacion);
        $('txtIdentificacionDenunciante').addEventListener('input', function () { this.value = aplicarMascara(this.value); });
        $('txtIdentificacionDenunciante').addEventListener('change', consultarDenunciante);
        $('fuplArchivo').addEventListener('change', seleccionarArchivo);
        alHacerClic('imbCargarDocumentoDenunciaTab', function () { abrirDocumento(null); });
        alHacerClic('imbActualizarDocumentoDenunciaTab', cargarDocumentos);
        alHacerClic('imbCargarDocumentoDenuncia', guardarDocumento);
        alHacerClic('imbActualizarDocumentoDenuncia', guardarDocumento);
        alHacerClic('btnCancelarDocumento', function () { $('divDocumento').hidden = true; });
        alHacerClic('btnFinalizar', finalizar);
        window.addEventListener('pagehide', function () {
            fetch('Servicio/Denuncias/ServicioDenuncias.asmx/CerrarSesionDenunciaTab', {
                method: 'POST', keepalive: true, credentials: 'same-origin',
                headers: { 'Content-Type': 'application/json; charset=utf-8', 'Tab-GUID': SIA.guid }, body: '{}'
            });
        });
        cargarTiposIdentificacion();
        cargarDocumentos();
    });
})();
