/* The W record's detail rows in one chart: the strengths of each sample. */
$(function () {
    $.getJSON('/api/test-room/w-record/' + $('#txtId').val() + '/details').done(function (details) {
        var series = function (name, field) {
            return { name: name, type: 'bar', data: details.map(function (d) { return d[field]; }) };
        };
        echarts.init($('#echart')[0]).setOption({
            tooltip: { trigger: 'axis' },
            legend: {},
            xAxis: { type: 'category', data: details.map(function (d) { return d.index; }) },
            yAxis: { type: 'value', name: 'MPa' },
            series: [series('ReH', 'reH'), series('ReL', 'reL'), series('Rm', 'rm')]
        });
    });
});
