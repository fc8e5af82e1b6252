/*
 * xUnit tests that each build and initialize a fresh ABP application in the constructor and
 * dispose it afterwards, so no in-memory data carries over from test to test. They check that the
 * permission tree matches the declared permission names and is localized. They also check that
 * templates and channels are created, updated, found, filtered, paged and deleted. Last, they
 * check that sent messages reach only their user's inbox, with delay, read state and deletion
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using IxvoLio.Abp.Message.Dtos;
using IxvoLio.Abp.Message.Permissions;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Domain.Entities;
using Xunit;

namespace IxvoLio.Abp.Message.Tests;

public class MessageModuleTests : IDisposable
{
    private readonly IAbpApplicationWithInternalServiceProvider _application =
        AbpApplicationFactory.Create<MessageApplicationContractsModule>();

    public MessageModuleTests() => _application.Initialize();

    public void Dispose() => _application.Dispose();

    private T GetRequiredService<T>() where T : notnull => _application.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public void Module_defines_every_permission_with_a_localized_name()
    {
        // Exactly one permission group is expected. Its children and their children form the flat
        // list compared below.
        var group = Assert.Single(GetRequiredService<PermissionDefinitionManager>().GetGroups());
        // Prepend puts each first-level permission before its own children, so two levels are
        // covered.
        var permissions = group.Children.SelectMany(p => p.Children.Prepend(p)).ToList();
        // Every name from MessagePermissions.GetAll except the group name must appear in the tree,
        // and nothing else may appear.
        Assert.Equal(
            MessagePermissions.GetAll().Where(n => n != MessagePermissions.GroupName).Order(),
            permissions.Select(p => p.Name).Order());
        // A child's name must be its parent's name plus one more dot-separated segment, so "A.B.C"
        // must sit under "A.B".
        Assert.All(permissions.Prepend(group), p => Assert.All(
            p.Children, c => Assert.Equal(p.Name, c.Name[..c.Name.LastIndexOf('.')])));
        Assert.Equal("Messages", group.DisplayName.Localize());
        // Localize returns the key itself when no text exists, so a differing result proves that
        // each permission has a text.
        Assert.All(permissions, p => Assert.NotEqual(p.DisplayName.Name, p.DisplayName.Localize()));
    }

    [Fact]
    public async Task Templates_are_kept_found_filtered_and_deleted()
    {
        var templates = GetRequiredService<IMessageTemplateAppService>();

        var welcome = await templates.CreateAsync(new() { Code = "welcome", Name = "Hello" });
        await templates.CreateAsync(new() { Code = "reset", Name = "Reset password" });
        // The update renames "welcome", and FindByCodeAsync below must see the new name.
        await templates.UpdateAsync(welcome.Id, new() { Code = "welcome", Name = "Welcome" });

        Assert.Equal("Welcome", (await templates.FindByCodeAsync("welcome")).Name);
        // The default sort is by Code, so "reset" comes before "welcome".
        Assert.Equal(["reset", "welcome"], (await templates.GetListAsync(new())).Items.Select(t => t.Code));
        // Name "pass" matches only "Reset password", and Code "wel" matches only "welcome".
        Assert.Equal("reset", Assert.Single((await templates.GetListAsync(new() { Name = "pass" })).Items).Code);
        Assert.Equal("welcome", Assert.Single((await templates.GetListAsync(new() { Code = "wel" })).Items).Code);

        await templates.DeleteAsync(welcome.Id);
        // After deletion GetAsync throws rather than returning null.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => templates.GetAsync(welcome.Id));
    }

    [Fact]
    public async Task Channels_carry_their_template_and_are_found_and_paged()
    {
        var templates = GetRequiredService<IMessageTemplateAppService>();
        var channels = GetRequiredService<IMessageChannelAppService>();

        var template = await templates.CreateAsync(new() { Code = "welcome", Name = "Welcome" });
        var news = await channels.CreateAsync(new() { Name = "news", DisplayName = "News", TemplateId = template.Id });
        // Filter "news" will match "news" by name and "notice" by its display name "Site news",
        // but not "alert".
        var notice = await channels.CreateAsync(new() { Name = "notice", DisplayName = "Site news" });
        await channels.CreateAsync(new() { Name = "alert", DisplayName = "Alerts" });

        Assert.Equal("welcome", (await channels.GetAsync(news.Id)).Template!.Code);
        Assert.Null((await channels.GetAsync(notice.Id)).Template);
        Assert.Equal(news.Id, (await channels.FindByNameAsync("news")).Id);
        // Lookup is by exact Name, so a display name finds nothing.
        Assert.Null(await channels.FindByNameAsync("Site news"));
        // The two matches sorted by name are "news" and "notice". Skipping one with a page size of
        // one leaves "notice", while TotalCount still counts both.
        var page = await channels.GetListAsync(new() { Filter = "news", SkipCount = 1, MaxResultCount = 1 });
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("notice", Assert.Single(page.Items).Name);
    }

    [Fact]
    public async Task Sent_messages_reach_the_inbox_of_their_user()
    {
        var channel = await GetRequiredService<IMessageChannelAppService>().CreateAsync(new() { Name = "news", DisplayName = "News" });
        var sender = GetRequiredService<IMessageSendAppService>();
        var inbox = GetRequiredService<IUserMessageAppService>();
        // The inbox shows this user's messages only after the principal below carries this id.
        var userId = Guid.NewGuid();
        List<MessageReceiverDto> receivers = [new() { ReceiverType = MessageReceiverType.User, Receiver = userId.ToString() }];

        var sent = await sender.SendAsync(
            new() { Title = "Hello", Category = 1, ChannelId = channel.Id, Receivers = receivers, Data = { ["code"] = 42 } });
        // Delayed by a day, so this message is stored but never listed in this test.
        await sender.SendAsync(new() { Title = "Later", Category = 1, ChannelId = channel.Id, Receivers = receivers,
            Delayed = true, DelayedOn = DateTime.Now.AddDays(1) });
        await sender.SendAsync(new() { Title = "Other", Category = 2, ChannelId = channel.Id, Receivers = receivers });
        // An unknown channel id throws before any row is stored.
        await Assert.ThrowsAsync<EntityNotFoundException>(
            () => sender.SendAsync(new() { Title = "Lost", ChannelId = Guid.NewGuid(), Receivers = receivers }));
        // Before a principal is set, the current user id is null and the inbox is empty.
        Assert.Equal(0, (await inbox.GetListAsync(new())).TotalCount);

        // A NameIdentifier claim holding the user id makes the stub CurrentUser return that id.
        Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.NameIdentifier, userId.ToString())]));
        var list = await inbox.GetListAsync(new());
        // Newest first gives "Other" then "Hello", with "Later" held back.
        Assert.Equal(["Other", "Hello"], list.Items.Select(m => m.MessageInfo!.Title));
        var hello = list.Items[1];
        Assert.Equal(sent.MessageId, hello.MessageId.ToString());
        Assert.Equal(42, hello.MessageInfo!.Data["code"]);
        Assert.Equal("news", hello.MessageInfo.Channel!.Name);
        // Two delivered messages are unread in all, and one of them is in category 1.
        Assert.Equal(2, await inbox.GetUnReadCountAsync(null, ""));
        Assert.Equal(1, await inbox.GetUnReadCountAsync(1, ""));

        // Marking "Hello" read leaves one unread, and DeleteAllReadAsync then removes exactly that
        // one.
        await inbox.SetReadStateAsync([hello.Id], MessageReadState.Read);
        Assert.Equal(1, await inbox.GetUnReadCountAsync(null, ""));
        Assert.Equal(1, await inbox.DeleteAllReadAsync());
        Assert.Equal("Other", Assert.Single((await inbox.GetListAsync(new())).Items).MessageInfo!.Title);
        // Deleting the remaining "Other" empties the inbox.
        await inbox.DeleteAsync(list.Items[0].Id);
        Assert.Empty((await inbox.GetListAsync(new())).Items);
    }
}
