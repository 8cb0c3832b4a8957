// Muestra ImageUrlEnabled en un SIABoton habilitado e ImageUrlDisabled en uno deshabilitado.
(function () {
    function actualizarImagenes() {
        var botones = document.querySelectorAll('input[type=image][ImageUrlEnabled]');
        for (var i = 0; i < botones.length; i++) {
            var boton = botones[i];
            var url = boton.disabled ? boton.getAttribute('ImageUrlDisabled') : boton.getAttribute('ImageUrlEnabled');
            if (url && boton.getAttribute('src') !== url) boton.setAttribute('src', url);
        }
    }
    if (document.readyState === 'loading') document.addEventListener('DOMContentLoaded', actualizarImagenes);
    else actualizarImagenes();
    if (window.MutationObserver)
        new MutationObserver(actualizarImagenes).observe(document.documentElement, { attributes: true, attributeFilter: ['disabled'], subtree: true });
})();
