/*
 * Holds a single web-layer switch; when unset, WeixinMode is false.
 */
namespace Zalvotia.Ics.TestRoom.Web.Options;

public class TestRoomWebOptions
{
    public bool WeixinMode { get; set; }
}
