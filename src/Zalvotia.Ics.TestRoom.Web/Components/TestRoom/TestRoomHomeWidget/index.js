(function () {
    /* Today's count of each kind, and the last 7 days of the kind chosen in the dropdown. */
    abp.widgets.TestRoomHomeWidget = function ($wrapper) {
        var kinds = [
            { key: 'y', text: $wrapper.find('.quality-today-count-yrecord').next().text() },
            { key: 'w', text: $wrapper.find('.quality-today-count-wrecord').next().text() },
            { key: 'k', text: $wrapper.find('.quality-today-count-blend').next().text() }
        ];

        var draw = function (statistics, kind) {
            $wrapper.find('#TestRoomHomeWidgetMenuButton').text(kind.text);
            if (!window.echarts) {
                return;
            }
            var days = statistics[kind.key].last7Days;
            echarts.init($wrapper.find('#TestRoomChart')[0]).setOption({
                grid: { top: 30, bottom: 20, left: 30, right: 10 },
                xAxis: { type: 'category', data: days.map(function (d) { return d.date.substring(5, 10); }) },
                yAxis: { type: 'value', minInterval: 1 },
                series: [{ type: 'bar', data: days.map(function (d) { return d.count; }) }]
            });
        };

        var init = function () {
            $.getJSON('/api/test-room/statistics').done(function (statistics) {
                $wrapper.find('.quality-today-count-yrecord').text(statistics.y.todayCount);
                $wrapper.find('.quality-today-count-wrecord').text(statistics.w.todayCount);
                $wrapper.find('.quality-today-count-blend').text(statistics.k.todayCount);
                var $button = $wrapper.find('#TestRoomHomeWidgetMenuButton');
                var $menu = $wrapper.find('.dropdown-menu').empty();
                kinds.forEach(function (kind) {
                    $('<a class="dropdown-item" href="javascript:;"></a>').text(kind.text).appendTo($menu)
                        .on('click', function () { $menu.removeClass('show'); draw(statistics, kind); });
                });
                $button.on('click', function () { $menu.toggleClass('show'); });
                draw(statistics, kinds[0]);
            });
        };

        return { init: init };
    };
})();
