/*
 * Registers the module's permission tree with ABP: one group holding channel, template and
 * dispatch permissions, each with its own children. Every permission is declared for both the host
 * and the tenant side. Permission names come from the MessagePermissions constants; for example,
 * Channel.Create is "Message.Channels.Create". Display names are localization keys, which the L
 * helper resolves through MessageResource.
 */
using IxvoLio.Abp.Message.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace IxvoLio.Abp.Message.Permissions;

public class MessagePermissionDefinitionProvider : PermissionDefinitionProvider
{
    /// <summary>
    /// ABP calls this while building permission definitions. AddChild nests each action under the
    /// permission it was called on, so the tree has three parents, each with two or three children.
    /// </summary>
    public override void Define(IPermissionDefinitionContext context)
    {
        var group = context.AddGroup(MessagePermissions.GroupName, L("Permission:Message"));
        var channel = group.AddPermission(
            MessagePermissions.Channel.Default, 
            L("Permission:Message:Channel"),
            multiTenancySide: MultiTenancySides.Both);
        // The Create, Update and Delete children share generic label keys with the template
        // children below. Update is labeled with the Permission:Edit key, not an Update key.
        channel.AddChild(
            MessagePermissions.Channel.Create,
            L("Permission:Create"),
            multiTenancySide: MultiTenancySides.Both);
        channel.AddChild(
            MessagePermissions.Channel.Update,
            L("Permission:Edit"),
            multiTenancySide: MultiTenancySides.Both);
        channel.AddChild(
            MessagePermissions.Channel.Delete,
            L("Permission:Delete"),
            multiTenancySide: MultiTenancySides.Both);

        var template = group.AddPermission(
            MessagePermissions.Template.Default,
            L("Permission:Message:Template"),
            multiTenancySide: MultiTenancySides.Both);
        template.AddChild(
            MessagePermissions.Template.Create,
            L("Permission:Create"),
            multiTenancySide: MultiTenancySides.Both);
        template.AddChild(
            MessagePermissions.Template.Update,
            L("Permission:Edit"),
            multiTenancySide: MultiTenancySides.Both);
        template.AddChild(
            MessagePermissions.Template.Delete,
            L("Permission:Delete"),
            multiTenancySide: MultiTenancySides.Both);


        // The dispatch children get their own label keys instead of the shared Create, Edit and
        // Delete ones.
        var dispatch = group.AddPermission(
            MessagePermissions.Dispatch.Default,
            L("Permission:Message:Dispatch"),
            multiTenancySide: MultiTenancySides.Both);
        dispatch.AddChild(
            MessagePermissions.Dispatch.Sending,
            L("Permission:Message:Dispatch:Sending"),
            multiTenancySide: MultiTenancySides.Both);
        dispatch.AddChild(
            MessagePermissions.Dispatch.Recall,
            L("Permission:Message:Dispatch:Recall"),
            multiTenancySide: MultiTenancySides.Both);
    }

    /// <summary>
    /// Wraps a key as a localizable string tied to MessageResource, so the text is looked up in the
    /// current culture when it is shown, not when it is defined.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<MessageResource>(name);
    }
}
