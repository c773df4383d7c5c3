(function () {
    /* Starts the two widgets inside it, also where it was loaded after the page. */
    abp.widgets.TestRoomPassRateAndRealtimeWidget = function ($wrapper) {
        return { init: function () { abp.widgets.init($wrapper); } };
    };
})();
