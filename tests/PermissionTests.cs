using System.Linq;
using IxvoLio.Abp.Message.Permissions;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace IxvoLio.Abp.Message.Tests;

public class PermissionTests
{
    [Fact]
    public void Module_defines_every_permission_with_a_localized_name()
    {
        using var application = AbpApplicationFactory.Create<MessageApplicationContractsModule>();
        application.Initialize();

        var manager = application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>();
        var group = Assert.Single(manager.GetGroups());
        var permissions = group.Children.SelectMany(p => p.Children.Prepend(p)).ToList();
        Assert.Equal("Message", group.Name);
        Assert.Equal(
            MessagePermissions.GetAll().Where(n => n != MessagePermissions.GroupName).Order(),
            permissions.Select(p => p.Name).Order());
        Assert.Equal("Messages", group.DisplayName.Localize());
        Assert.All(permissions, p => Assert.NotEqual(p.DisplayName.Name, p.DisplayName.Localize()));
    }
}
