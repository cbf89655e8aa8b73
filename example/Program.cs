/*
 * Starts the application module and prints whether the module feature is on and whether each
 * permission of the module's group is granted. It then creates two test sources and lists them, or
 * prints the refusal when the permission check fails.
 */
using Zalvotia.Ics.SettlingTank;
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;
using Zalvotia.Ics.SettlingTank.Features;
using Zalvotia.Ics.SettlingTank.Permissions;
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;

// The host's part: start the module, with the command line as configuration, so that
// --Features:Ics.SettlingTank.EnableModule=true turns the module on.
using var application = await AbpApplicationFactory.CreateAsync<SettlingTankApplicationModule>(options =>
{
    options.Configuration.CommandLineArgs = args;
});
await application.InitializeAsync();
var services = application.ServiceProvider;
var localizer = services.GetRequiredService<IStringLocalizerFactory>();

// GetAsync throws AbpException for an undefined feature, which would end the program here.
var feature = await services.GetRequiredService<IFeatureDefinitionManager>().GetAsync(SettlingTankFeatures.EnableModule);
var enabled = await services.GetRequiredService<IFeatureChecker>().IsEnabledAsync(feature.Name);
Console.WriteLine($"{feature.Name} ({feature.DisplayName.Localize(localizer)}): {(enabled ? "on" : "off")}");

var permissionChecker = services.GetRequiredService<IPermissionChecker>();
var group = (await services.GetRequiredService<IPermissionDefinitionManager>().GetGroupsAsync())
    .Single(permissionGroup => permissionGroup.Name == SettlingTankPermissions.GroupName);
// Each parent comes before its children, so each child's line follows its parent's line.
foreach (var permission in group.GetPermissionsWithChildren())
{
    var granted = await permissionChecker.IsGrantedAsync(permission.Name);
    Console.WriteLine($"  {permission.Name} ({permission.DisplayName.Localize(localizer)}): {(granted ? "granted" : "refused")}");
}

var clientAppService = services.GetRequiredService<ISettlingTankClientAppService>();
try
{
    // With the feature off, this first call is refused and the catch below prints the reason, so
    // nothing is listed.
    await clientAppService.CreateAsync(new CreateUpdateSettlingTankClientDto { Code = "C01", Name = "1号测试源" });
    await clientAppService.CreateAsync(new CreateUpdateSettlingTankClientDto { Code = "C02", Name = "2号测试源" });
    // The default request has no Sorting, so the list is ordered by Code, and its MaxResultCount
    // of 10 covers both entries.
    var clients = await clientAppService.GetListAsync(new PagedAndSortedResultRequestDto());
    foreach (var client in clients.Items)
    {
        Console.WriteLine($"  {client.Code} {client.Name} {client.Id}");
    }
    // The store is in memory and starts empty on each run, so this prints 2.
    Console.WriteLine($"Test sources: {clients.TotalCount}");
}
catch (AbpAuthorizationException exception)
{
    Console.WriteLine("Refused: " + exception.Message);
}

await application.ShutdownAsync();
