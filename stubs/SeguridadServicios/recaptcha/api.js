// Sustituto (stand-in) del script del widget de reCAPTCHA (recaptcha/api.js): dibuja en cada .g-recaptcha
// una casilla que, al marcarla, deja un token no vacio en el textarea oculto g-recaptcha-response.
var grecaptcha = (function () {
    function widgets() {
        return Array.prototype.slice.call(document.querySelectorAll('.g-recaptcha'));
    }

    function dibujar(contenedor) {
        if (contenedor.querySelector('textarea')) return;
        var etiqueta = document.createElement('label');
        var casilla = document.createElement('input');
        var token = document.createElement('textarea');
        casilla.type = 'checkbox';
        token.id = token.name = 'g-recaptcha-response';
        token.className = 'g-recaptcha-response';
        token.style.display = 'none';
        casilla.onclick = function () {
            token.value = casilla.checked ? 'token-' + new Date().getTime() : '';
        };
        etiqueta.appendChild(casilla);
        etiqueta.appendChild(document.createTextNode(' No soy un robot'));
        contenedor.appendChild(etiqueta);
        contenedor.appendChild(token);
    }

    function iniciar() {
        widgets().forEach(dibujar);
    }

    if (document.readyState === 'loading') document.addEventListener('DOMContentLoaded', iniciar); else iniciar();

    return {
        getResponse: function () {
            var token = document.querySelector('.g-recaptcha textarea');
            return token ? token.value : '';
        },
        reset: function () {
            widgets().forEach(function (contenedor) {
                contenedor.querySelector('input').checked = false;
                contenedor.querySelector('textarea').value = '';
            });
        }
    };
})();
