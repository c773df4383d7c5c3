/*
 * Permission name constants, each the group name plus a dotted suffix; for example, KRecord is
 * "TestRoom.KRecord". Each record kind has an alert-record permission besides its plain record
 * permission. Clients, rules, groups and closes each have one permission.
 */
namespace Zalvotia.Ics.TestRoom.Permissions;

public static class TestRoomPermissions
{
    public const string GroupName = "TestRoom";
    public const string YRecord = GroupName + ".YRecord";
    public const string YAlertRecord = GroupName + ".YAlertRecord";
    public const string WRecord = GroupName + ".WRecord";
    public const string WAlertRecord = GroupName + ".WAlertRecord";
    public const string KRecord = GroupName + ".KRecord";
    public const string KAlertRecord = GroupName + ".KAlertRecord";
    public const string YClient = GroupName + ".YClient";
    public const string WClient = GroupName + ".WClient";
    public const string WRule = GroupName + ".WRule";
    public const string KClient = GroupName + ".KClient";
    public const string KRule = GroupName + ".KRule";
    public const string ClientGroup = GroupName + ".ClientGroup";
    public const string TestRoomClose = GroupName + ".TestRoomClose";
}
