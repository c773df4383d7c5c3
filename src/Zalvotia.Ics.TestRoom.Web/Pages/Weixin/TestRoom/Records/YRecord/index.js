$(function () {
    testRoom.recordList({
        api: '/api/test-room/y-record',
        item: function (record) {
            return testRoom.recordItem(record.machine + ' ' + (record.testNo || ''),
                [testRoom.time(record.recordTime), '结果: ' + record.testResult], record.state);
        }
    });
});
