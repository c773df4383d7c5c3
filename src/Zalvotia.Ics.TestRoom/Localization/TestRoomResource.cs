/*
 * Marker type naming the "TestRoom" localization resource; the web module resolves Display names
 * through it.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.TestRoom.Localization;

[LocalizationResourceName("TestRoom")]
public class TestRoomResource
{
}
