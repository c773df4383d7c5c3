(function () {
    /* The latest records of the three kinds, newest first, for the widget's group or all clients. */
    abp.widgets.TestRoomRealtimeWidget = function ($wrapper) {
        var states = { 0: 'text-secondary', 1: 'text-danger', 2: 'text-success', 3: 'text-danger fw-bold' };
        var init = function () {
            var $card = $wrapper.find('.test-room-realtime');
            $.getJSON('/api/test-room/statistics', { groupId: $card.data('group-id') || undefined }).done(function (statistics) {
                var records = [];
                ['y', 'w', 'k'].forEach(function (kind) {
                    statistics[kind].latest.forEach(function (record) { records.push($.extend({ kind: kind.toUpperCase() }, record)); });
                });
                records.sort(function (a, b) { return a.recordTime < b.recordTime ? 1 : -1; });
                var $list = $card.find('ul').empty();
                records.forEach(function (record) {
                    $('<li class="list-group-item d-flex justify-content-between"></li>')
                        .append($('<span></span>').text(record.kind + ' ' + record.machine))
                        .append($('<span></span>').addClass(states[record.state]).text(record.recordTime.replace('T', ' ').substring(0, 19)))
                        .appendTo($list);
                });
            });
        };
        return { init: init };
    };
})();
