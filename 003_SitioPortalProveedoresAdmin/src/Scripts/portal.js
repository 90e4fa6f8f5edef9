// Functions the pages' code-behind calls in its startup scripts: messages in a Bootstrap modal
// (alerta, error, error1, success, alertify.error; alerta goes on to the page it names once read) and the supplier-search dialog (Modal.open/close).
function mostrarMensaje(titulo, mensaje) {
    $('#tituloMensajePortal').text(titulo);
    $('#textoMensajePortal').html(mensaje);
    $('#modalMensajePortal').modal('show');
}
function alerta(mensaje, url) {
    mostrarMensaje('Aviso', mensaje);
    if (url) $('#modalMensajePortal').one('hidden.bs.modal', function () { location.href = url; });
}
function error(mensaje) { mostrarMensaje('Error', mensaje); }
function error1(mensaje) { mostrarMensaje('Aviso', mensaje); }
function success(mensaje) { mostrarMensaje('Correcto', mensaje); }
var alertify = { error: function (mensaje) { mostrarMensaje('Error', mensaje); } };
var Modal = {
    open: function () { $('#modalBusqueda').modal('show'); },
    close: function () { $('#modalBusqueda').modal('hide'); $('.modal-backdrop').remove(); }
};
// Mono renders an empty multi-line box as a line break and a tab: cleared, so that a box left untouched posts nothing.
$(function () { $('textarea').each(function () { if (!this.value.trim()) this.value = ''; }); });
// Date boxes (class fecha) are plain text boxes, as Mono drops the value of TextMode="Date": the browser shows them as dates.
$(function () { $('input.fecha').attr('type', 'date'); });
