/* Stand-in for ABP's abp.js: ajax, notify and confirm helpers, ModalManager and widget initialisation. */
var abp = window.abp || {};
(function ($) {
    abp.widgets = abp.widgets || {};
    abp.modals = abp.modals || {};

    abp.ajax = function (options) {
        return $.ajax($.extend({ dataType: 'json' }, options)).fail(function (xhr) {
            abp.notify.error(abp.ajax.errorMessage(xhr));
        });
    };

    abp.ajax.errorMessage = function (xhr) {
        var error = xhr.responseJSON && xhr.responseJSON.error;
        return (error && error.message) || xhr.statusText || 'Error';
    };

    abp.notify = {
        show: function (message, css) {
            var $toast = $('<div class="alert position-fixed top-0 end-0 m-3" style="z-index:2000"></div>')
                .addClass(css).text(message).appendTo(document.body);
            setTimeout(function () { $toast.remove(); }, 3000);
        },
        success: function (message) { abp.notify.show(message, 'alert-success'); },
        error: function (message) { abp.notify.show(message, 'alert-danger'); }
    };

    abp.message = {
        confirm: function (message) {
            return Promise.resolve(window.confirm(message));
        }
    };

    /* Loads a modal page (once while it loads), posts its form and calls the onResult callbacks on success; a 400 shows its errors. */
    abp.ModalManager = function (options) {
        if (typeof options === 'string') {
            options = { viewUrl: options };
        }
        var resultCallbacks = [];
        var openCallbacks = [];
        var $container = null;
        var modal = null;
        var opening = false;
        var manager = {
            open: function (args) {
                if (opening) {
                    return;
                }
                opening = true;
                return $.get(options.viewUrl, args).always(function () { opening = false; }).done(function (html) {
                    manager.close();
                    $container = $('<div></div>').appendTo(document.body).html(html);
                    var $modal = $container.find('.modal').first();
                    modal = new bootstrap.Modal($modal[0]);
                    $modal.on('hidden.bs.modal', function () { $container && $container.remove(); $container = null; });
                    manager.getForm().on('submit', function (e) {
                        e.preventDefault();
                        var $form = $(this);
                        $.ajax({ url: $form.attr('action') || options.viewUrl, type: 'POST', data: $form.serialize() })
                            .done(function (result) {
                                modal.hide();
                                resultCallbacks.forEach(function (callback) { callback(result); });
                            })
                            .fail(function (xhr) { manager.showError(abp.ajax.errorMessage(xhr)); });
                    });
                    var modalClass = options.modalClass && abp.modals[options.modalClass];
                    if (modalClass) {
                        new modalClass().init(manager, args);
                    }
                    modal.show();
                    openCallbacks.forEach(function (callback) { callback(); });
                }).fail(function (xhr) { abp.notify.error(abp.ajax.errorMessage(xhr)); });
            },
            close: function () { modal && modal.hide(); },
            getModal: function () { return $container ? $container.find('.modal').first() : $(); },
            getForm: function () { return $container ? $container.find('form').first() : $(); },
            showError: function (message) {
                var $body = manager.getModal().find('.modal-body').first();
                $body.find('.abp-modal-errors').remove();
                $('<div class="alert alert-danger abp-modal-errors" style="white-space:pre-line"></div>').text(message).prependTo($body);
            },
            onResult: function (callback) { resultCallbacks.push(callback); },
            onOpen: function (callback) { openCallbacks.push(callback); }
        };
        return manager;
    };

    /* Starts every widget wrapper that asks for it with its abp.widgets.<Name> script. */
    abp.widgets.init = function ($root) {
        $root.find('.abp-widget-wrapper[data-widget-auto-init="true"]').each(function () {
            var $wrapper = $(this);
            var widget = abp.widgets[$wrapper.attr('data-widget-name')];
            if (widget && !$wrapper.data('abp-widget')) {
                var instance = new widget($wrapper);
                $wrapper.data('abp-widget', instance);
                instance.init && instance.init();
            }
        });
    };

    $(function () { abp.widgets.init($(document.body)); });
})(jQuery);
