(function () {
    /* Today's pass rate of each kind, for the widget's group or all clients. */
    abp.widgets.TestRoomPassRateWidget = function ($wrapper) {
        var init = function () {
            var $card = $wrapper.find('.test-room-pass-rate');
            $.getJSON('/api/test-room/statistics', { groupId: $card.data('group-id') || undefined }).done(function (statistics) {
                $card.find('[data-kind]').each(function () {
                    var rate = statistics[$(this).data('kind')].todayPassRate;
                    $(this).find('.rate').text(rate === null ? '-' : (rate * 100).toFixed(1) + '%');
                });
            });
        };
        return { init: init };
    };
})();
