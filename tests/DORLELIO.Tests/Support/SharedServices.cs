using DORLELIO.Shared.Core.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace DORLELIO.Tests.Support;

/// <summary>The shared library's services as a caller registers them.</summary>
public static class SharedServices
{
    public static IServiceProvider Create() =>
        new ServiceCollection().AddLogging().AddHttpClient().AddSharedServices().AddSharedValidationServices().BuildServiceProvider();

    public static T Get<T>() => Create().GetRequiredService<T>();
}
