/*
 * Adds the video player script to whichever ABP bundle this contributor is registered on.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.Video;

public class TestRoomVideoPlayerScriptContributor : BundleContributor
{
    public override void ConfigureBundle(BundleConfigurationContext context)
    {
        context.Files.Add("/Pages/TestRoom/Records/Video/TestRoomVideoPlayer.js");
    }

}
