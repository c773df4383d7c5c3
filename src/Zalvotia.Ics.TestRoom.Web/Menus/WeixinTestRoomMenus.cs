/*
 * Three constants whose values are identical to the same-named constants in TestRoomMenus.
 */
namespace Zalvotia.Ics.TestRoom.Web.Menus;

public class WeixinTestRoomMenus
{
    public const string Prefix = "TestRoom";
    public const string YRecord = Prefix + ".YRecord";
    public const string WRecord = Prefix + ".WRecord";
    public const string KRecord = Prefix + ".KRecord";
}
