// Consulta de una denuncia por número: ServicioDenuncias.asmx/ConsultarDenuncia.
document.addEventListener('DOMContentLoaded', function () {
    document.getElementById('btnConsultar').addEventListener('click', function () {
        var numero = document.getElementById('txtNumeroDenuncia').value.trim();
        var captcha = SIA.captcha();
        SIA.poner('errNumeroDenuncia', numero ? '' : SIA.valor('hdfEtqRequerido'));
        SIA.poner('errCaptcha', captcha ? '' : SIA.valor('hdfErrorCaptcha'));
        SIA.poner('pMensaje', '');
        document.getElementById('tblDenuncia').hidden = true;
        if (!numero || !captcha) return;
        SIA.servicio('ConsultarDenuncia', { NumeroDenuncia: numero, Captcha: captcha }).then(function (d) {
            if (d === null) {
                SIA.poner('errCaptcha', SIA.valor('hdfErrorCaptcha'));
            } else if (!d.FechaDenuncia) {
                SIA.poner('pMensaje', SIA.valor('hdfNoEncontrada'));
            } else {
                SIA.poner('tdFecha', SIA.fecha(d.FechaDenuncia));
                SIA.poner('tdReferencia', d.Referencia);
                SIA.poner('tdEstado', d.EstadoDenunciaDsc || (d.EstadoDenuncia && d.EstadoDenuncia.DescripcionCampoCodificado));
                document.getElementById('tblDenuncia').hidden = false;
            }
        }).catch(function (e) {
            SIA.poner('pMensaje', SIA.error(e));
        }).then(function () {
            if (window.grecaptcha) grecaptcha.reset();
        });
    });
});
