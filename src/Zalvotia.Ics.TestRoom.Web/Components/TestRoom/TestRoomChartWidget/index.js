(function () {
    /* The counts of the last 7 days of the three kinds in one chart. */
    abp.widgets.TestRoomChartWidget = function ($wrapper) {
        var init = function () {
            var $card = $wrapper.find('.test-room-chart');
            $.getJSON('/api/test-room/statistics').done(function (statistics) {
                var $chart = $card.find('.chart');
                echarts.init($chart[0]).setOption({
                    tooltip: { trigger: 'axis' },
                    legend: {},
                    xAxis: { type: 'category', data: statistics.y.last7Days.map(function (d) { return d.date.substring(5, 10); }) },
                    yAxis: { type: 'value', minInterval: 1 },
                    series: ['y', 'w', 'k'].map(function (kind) {
                        return { name: $chart.data(kind), type: 'line', data: statistics[kind].last7Days.map(function (d) { return d.count; }) };
                    })
                });
            });
        };
        return { init: init };
    };
})();
