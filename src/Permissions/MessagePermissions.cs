/*
 * Defines the permission names as string constants built by concatenation and grouped by channel,
 * template and dispatch. Names nest by prefix; for example, Template.Delete is
 * "Message.Templates.Delete".
 */
using Volo.Abp.Reflection;

namespace IxvoLio.Abp.Message.Permissions;

public static class MessagePermissions
{
    public const string GroupName = "Message";

    public static class Channel
    {
        public const string Default = GroupName + ".Channels";
        public const string Create = Default + ".Create";
        public const string Update = Default + ".Update";
        public const string Delete = Default + ".Delete";
    }

    public static class Template
    {
        public const string Default = GroupName + ".Templates";
        public const string Create = Default + ".Create";
        public const string Update = Default + ".Update";
        public const string Delete = Default + ".Delete";
    }

    public static class Dispatch
    {
        public const string Default = GroupName + ".Dispatch";

        public const string Sending = Default + ".Sending";
        public const string Recall = Default + ".Recall";
    }

    /// <summary>
    /// Uses reflection to collect the values of public constants from this class and its nested
    /// classes. The GroupName value is returned along with the permission names, and any new
    /// constant is picked up without editing this method.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(MessagePermissions));
    }
}
