/* Saves the close form of a K alert; the modal then shows the record again, closed and read-only. A refused
   form shows each message beside its field. */
(function () {
    var $form = $('#KRecordCloseForm');
    $form.on('submit', function (e) {
        e.preventDefault();
        e.stopImmediatePropagation();
        $form.find('[data-valmsg-for]').text('');
        $.post($form.attr('action'), $form.serialize())
            .done(function () {
                var $body = $form.closest('.modal-body');
                $.get($form.attr('action'), { id: $form.find('[name=Id]').val() }).done(function (html) {
                    $body.html($(html).find('.modal-body').html());
                });
                abp.notify.success('已保存');
            })
            .fail(function (xhr) {
                var error = xhr.responseJSON && xhr.responseJSON.error;
                ((error && error.validationErrors) || []).forEach(function (validation) {
                    $form.find('[data-valmsg-for="' + validation.members[0] + '"]').text(validation.message);
                });
                abp.notify.error(abp.ajax.errorMessage(xhr));
            });
    });
})();
