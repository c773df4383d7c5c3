$(function () {
    testRoom.recordList({
        api: '/api/test-room/k-record',
        item: function (record) {
            return testRoom.recordItem((record.deviceNo || '') + ' ' + (record.testNo || ''),
                [testRoom.time(record.recordTime), [record.variety, record.strengthLevel, record.testResult].join(' ')], record.state)
                .attr('role', 'button').attr('data-k-record-id', record.id);
        }
    });
});
