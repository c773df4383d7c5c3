$(function () {
    var $filter = $('#FilterForm');
    var list = testRoom.recordList({
        api: '/api/test-room/w-record',
        filter: function () {
            var query = {};
            $filter.serializeArray().forEach(function (field) { query[field.name.split('.').pop()] = field.value; });
            return query;
        },
        item: function (record) {
            return testRoom.recordItem(record.machine + ' ' + (record.groupNo || ''),
                [testRoom.time(record.recordTime), (record.materialType || '') + ' ' + (record.standard || '')], record.state)
                .wrapInner($('<a class="text-reset text-decoration-none d-block"></a>')
                    .attr('href', '/Weixin/TestRoom/Records/WRecord/DetailModal?id=' + record.id));
        }
    });
    $filter.on('submit', function (e) {
        e.preventDefault();
        list.reload();
    });
});
