// Funciones comunes de las páginas: llamadas JSON a ServicioDenuncias.asmx y textos de la página maestra.
var SIA = {
    guid: '',
    valor: function (id) { var e = document.getElementById(id); return e ? e.value : ''; },
    poner: function (id, texto) { var e = document.getElementById(id); if (e) e.textContent = texto || ''; },
    servicio: function (metodo, datos) {
        return fetch('Servicio/Denuncias/ServicioDenuncias.asmx/' + metodo, {
            method: 'POST', credentials: 'same-origin',
            headers: { 'Content-Type': 'application/json; charset=utf-8', 'Tab-GUID': SIA.guid },
            body: JSON.stringify(datos || {})
        }).then(SIA.respuesta);
    },
    respuesta: function (r) {
        return r.json().catch(function () { return {}; }).then(function (j) {
            if (!r.ok) throw new Error(j.Message || j.ExceptionMessage || '');
            return j !== null && typeof j === 'object' && 'd' in j ? j.d : j;
        });
    },
    // Quita el prefijo "MENSAJE CONTROLADO, Tipo: " de los mensajes del servicio.
    mensaje: function (texto) { return (texto || '').replace(/^MENSAJE CONTROLADO, \w+: /, ''); },
    error: function (e) {
        if (e instanceof TypeError) return SIA.valor('hdfErrorNoConexionServidor');
        var m = e && e.message || '';
        return m.indexOf('MENSAJE CONTROLADO') >= 0 ? SIA.mensaje(m.substring(m.indexOf('MENSAJE CONTROLADO'))) : SIA.valor('hdfErrorGenerico');
    },
    // Convierte "/Date(ms)/" de JavaScriptSerializer a dd/MM/yyyy.
    fecha: function (valor) {
        var m = /Date\((-?\d+)/.exec(valor || '');
        if (!m) return '';
        var f = new Date(parseInt(m[1], 10));
        return ('0' + f.getDate()).slice(-2) + '/' + ('0' + (f.getMonth() + 1)).slice(-2) + '/' + f.getFullYear();
    },
    captcha: function () { return window.grecaptcha ? grecaptcha.getResponse() : ''; }
};

document.addEventListener('DOMContentLoaded', function () {
    SIA.poner('lblFechaHora', new Date().toLocaleString());
    document.getElementById('lnkAyuda').addEventListener('click', function (e) {
        e.preventDefault();
        alert(SIA.valor('hdfUrlAyuda'));
    });
});
