// Stand-in for the framework.
using Ixtetor.Vcp.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Domain;

public class VcpDddDomainModule : VcpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton(typeof(IRepository<,>), typeof(InMemoryRepository<,>));
    }
}
