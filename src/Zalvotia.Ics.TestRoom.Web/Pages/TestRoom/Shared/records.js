/* The record lists: a page of records, newest first, into #list; "load more" adds the next page and #pageInfo
   tells how many of how many are shown. #list's data-state limits the list to one state (3: alerts). */
var testRoom = testRoom || {};

testRoom.states = { 0: ['未判定', 'secondary'], 1: ['不合格', 'danger'], 2: ['合格', 'success'], 3: ['报警', 'warning'] };

testRoom.time = function (value) {
    return value ? value.replace('T', ' ').substring(0, 19) : '';
};

/* A list item: a title, lines of text and the state badge. */
testRoom.recordItem = function (title, lines, state) {
    var badge = testRoom.states[state] || ['', 'light'];
    var $item = $('<li class="list-group-item"></li>')
        .append($('<div class="d-flex justify-content-between"></div>')
            .append($('<strong></strong>').text(title))
            .append($('<span class="badge"></span>').addClass('text-bg-' + badge[1]).text(badge[0])));
    lines.forEach(function (line) { $('<div class="small text-muted"></div>').text(line).appendTo($item); });
    return $item;
};

testRoom.recordList = function (options) {
    var pageSize = 10;
    var shown = 0;
    var $list = $('#list');
    var load = function (reset) {
        if (reset) {
            shown = 0;
            $list.empty();
        }
        var query = $.extend({ skipCount: shown, maxResultCount: pageSize, state: $list.data('state') }, options.filter && options.filter());
        abp.ajax({ url: options.api, data: query }).done(function (result) {
            result.items.forEach(function (record) { $list.append(options.item(record)); });
            shown += result.items.length;
            $('#pageInfo').text('已显示 ' + shown + ' 条，共 ' + result.totalCount + ' 条');
            $('#btnLoadMore').toggle(shown < result.totalCount);
        });
    };
    $('#btnLoadMore').off('click').on('click', function () { load(false); });
    load(true);
    return { reload: function () { load(true); } };
};

/* A K record opens its detail modal, from a list or from another modal. */
testRoom.kDetailModal = new abp.ModalManager('/TestRoom/Records/KRecord/DetailModal');
$(document).off('click.testRoomK').on('click.testRoomK', '[data-k-record-id]', function () {
    var $modal = $(this).closest('.modal');
    $modal.length && bootstrap.Modal.getInstance($modal[0]).hide();
    testRoom.kDetailModal.open({ id: $(this).data('k-record-id') });
});
