// Stand-in for the current user of Volo.Abp.Security: the NameIdentifier claim of Thread.CurrentPrincipal.
// Sign-in is not rebuilt.
using System;
using System.Security.Claims;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Users;

public interface ICurrentUser
{
    Guid? Id { get; }
}

public class CurrentUser : ICurrentUser, ITransientDependency
{
    public Guid? Id =>
        Guid.TryParse((Thread.CurrentPrincipal as ClaimsPrincipal)?.FindFirst(ClaimTypes.NameIdentifier)?.Value, out var id)
            ? id
            : null;
}
