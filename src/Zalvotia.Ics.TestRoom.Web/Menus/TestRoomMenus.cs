/*
 * String constants that name the module's menu entries, each built as Prefix plus a dot plus a
 * suffix, for example "TestRoom.YRecord". Because every value is derived from Prefix, changing
 * Prefix renames every entry at once. Code that stores or compares these names must use the full
 * dotted string.
 */
namespace Zalvotia.Ics.TestRoom.Web.Menus;

public class TestRoomMenus
{
    public const string Prefix = "TestRoom";
    public const string YRecord = Prefix + ".YRecord";
    public const string YAlertRecord = Prefix + ".YAlertRecord";
    public const string YDetail = Prefix + ".YDetail";
    public const string YClient = Prefix + ".YClient";
    public const string WRecord = Prefix + ".WRecord";
    public const string WAlertRecord = Prefix + ".WAlertRecord";
    public const string WDetail = Prefix + ".WDetail";
    public const string WClient = Prefix + ".WClient";
    public const string WRule = Prefix + ".WRule";
    public const string TestRoomClose = Prefix + ".TestRoomClose";
    public const string KRecord = Prefix + ".KRecord";
    public const string KDetail = Prefix + ".KDetail";
    public const string KAlertRecord = Prefix + ".KAlertRecord";
    public const string KClient = Prefix + ".KClient";
    public const string KRule = Prefix + ".KRule";
    public const string ClientGroup = Prefix + ".ClientGroup";
}
