/* The list screens: the table of a page's entries from its API, with new, edit and delete through the page's
   modals; the list reloads after each change. The table names the API, the page and the columns. */
$(function () {
    var $table = $('table[data-crud-api]');
    var api = $table.data('crud-api');
    var page = $table.data('crud-page');
    var fields = $table.find('th[data-field]').map(function () { return $(this).data('field'); }).get();
    var $filter = $('form.crud-filter');
    var createModal = new abp.ModalManager(page + '/CreateModal');
    var editModal = new abp.ModalManager(page + '/EditModal');

    var format = function (value) {
        return typeof value === 'string' && /^\d{4}-\d\d-\d\dT/.test(value) ? value.replace('T', ' ').substring(0, 19) : value;
    };

    var load = function () {
        var query = { maxResultCount: 1000 };
        $filter.serializeArray().forEach(function (field) { query[field.name.split('.').pop()] = field.value; });
        abp.ajax({ url: api, data: query }).done(function (result) {
            var $body = $table.find('tbody').empty();
            result.items.forEach(function (item) {
                var $row = $('<tr></tr>').appendTo($body);
                fields.forEach(function (field) { $('<td></td>').text(format(item[field]) ?? '').appendTo($row); });
                $('<td class="text-nowrap"></td>').appendTo($row)
                    .append($('<button type="button" class="btn btn-sm btn-outline-primary me-1"></button>').text($table.data('edit-text'))
                        .on('click', function () { editModal.open({ id: item.id }); }))
                    .append($('<button type="button" class="btn btn-sm btn-outline-danger"></button>').text($table.data('delete-text'))
                        .on('click', function () {
                            abp.message.confirm($table.data('confirm-text')).then(function (confirmed) {
                                confirmed && abp.ajax({ url: api + '/' + item.id, type: 'DELETE', dataType: 'text' }).done(load);
                            });
                        }));
            });
        });
    };

    createModal.onResult(load);
    editModal.onResult(load);
    $('#NewButton').on('click', function () { createModal.open(); });
    $filter.on('submit', function (e) { e.preventDefault(); load(); });
    load();
});
