using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.Message.Dtos;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Xunit;

namespace IxvoLio.Abp.Message.Tests;

public class TemplateAndChannelTests
{
    [Fact]
    public async Task Templates_are_kept_found_filtered_and_deleted()
    {
        using var application = AbpApplicationFactory.Create<MessageApplicationContractsModule>();
        application.Initialize();
        var templates = application.ServiceProvider.GetRequiredService<IMessageTemplateAppService>();

        var welcome = await templates.CreateAsync(new() { Code = "welcome", Name = "Hello" });
        await templates.CreateAsync(new() { Code = "reset", Name = "Reset password" });
        await templates.UpdateAsync(welcome.Id, new() { Code = "welcome", Name = "Welcome" });

        Assert.Equal("Welcome", (await templates.FindByCodeAsync("welcome")).Name);
        Assert.Null(await templates.FindByCodeAsync("Welcome"));
        var all = await templates.GetListAsync(new());
        Assert.Equal(["reset", "welcome"], all.Items.Select(t => t.Code));
        Assert.Equal("reset", Assert.Single((await templates.GetListAsync(new() { Name = "pass" })).Items).Code);
        Assert.Equal("welcome", Assert.Single((await templates.GetListAsync(new() { Code = "wel" })).Items).Code);

        await templates.DeleteAsync(welcome.Id);
        await Assert.ThrowsAsync<EntityNotFoundException>(() => templates.GetAsync(welcome.Id));
    }

    [Fact]
    public async Task Channels_carry_their_template_and_are_found_and_paged()
    {
        using var application = AbpApplicationFactory.Create<MessageApplicationContractsModule>();
        application.Initialize();
        var templates = application.ServiceProvider.GetRequiredService<IMessageTemplateAppService>();
        var channels = application.ServiceProvider.GetRequiredService<IMessageChannelAppService>();

        var template = await templates.CreateAsync(new() { Code = "welcome", Name = "Welcome" });
        var news = await channels.CreateAsync(new() { Name = "news", DisplayName = "News", TemplateId = template.Id });
        var notice = await channels.CreateAsync(new() { Name = "notice", DisplayName = "Site news" });
        await channels.CreateAsync(new() { Name = "alert", DisplayName = "Alerts" });

        Assert.Equal("welcome", (await channels.GetAsync(news.Id)).Template!.Code);
        Assert.Null((await channels.GetAsync(notice.Id)).Template);
        Assert.Equal(news.Id, (await channels.FindByNameAsync("news")).Id);
        Assert.Null(await channels.FindByNameAsync("Site news"));
        var page = await channels.GetListAsync(new() { Filter = "news", SkipCount = 1, MaxResultCount = 1 });
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("notice", Assert.Single(page.Items).Name);
    }
}
