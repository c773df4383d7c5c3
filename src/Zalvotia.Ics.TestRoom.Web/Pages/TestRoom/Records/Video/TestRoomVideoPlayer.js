/* An element with data-video-url plays that video in the player modal. */
$(function () {
    var player = new abp.ModalManager('/TestRoom/Records/Video/PlayerModal');
    $(document).on('click', '[data-video-url]', function () {
        player.open({ url: $(this).data('video-url') });
    });
});
