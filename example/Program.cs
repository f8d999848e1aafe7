/*
 * Builds the container from ExampleModule and stores one active and one inactive device. For each
 * device it signs in a principal carrying that device's id, location and device-info claims. It
 * then calls the device-guarded service and prints either the id returned or the authorization
 * error code. Finally it builds an audit entry and prints the device values read back from it.
 */
using System;
using System.Security.Claims;
using System.Threading;
using Ixtetor.Vcp.Auditing;
using Ixtetor.Vcp.Authorization;
using Ixtetor.Vcp.Domain;
using Ixtetor.Vcp.Example;
using Ixtetor.Vcp.IdentityDevice;
using Ixtetor.Vcp.IdentityDevice.Devices;
using Microsoft.Extensions.DependencyInjection;

var services = new ServiceCollection().AddApplication<ExampleModule>().BuildServiceProvider();
var devices = services.GetRequiredService<IRepository<Device, Guid>>();
// The repository is registered as a singleton, so devices inserted here are found by services
// resolved later.
var activeDevice = await devices.InsertAsync(new Device { Id = Guid.NewGuid(), IsActive = true });
var inactiveDevice = await devices.InsertAsync(new Device { Id = Guid.NewGuid(), IsActive = false });

foreach (var device in new[] { activeDevice, inactiveDevice })
{
    Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(new[]
    {
        new Claim(IdentityDeviceClaimTypes.DeviceId, device.Id.ToString()),
        new Claim(IdentityDeviceClaimTypes.LocationInfo, "Berlin"),
        new Claim(IdentityDeviceClaimTypes.DeviceInfo, "Phone")
    }, "Example"));

    try
    {
        var currentDeviceId = await services.GetRequiredService<ICurrentDeviceAppService>().GetCurrentDeviceIdAsync();
        Console.WriteLine($"Device {device.Id}: current device {currentDeviceId}");
    }
    catch (VcpAuthorizationException exception)
    {
        Console.WriteLine($"Device {device.Id}: {exception.Code}");
    }
}

var auditLogInfo = services.GetRequiredService<AuditingHelper>().CreateAuditLogInfo();
Console.WriteLine($"Audit entry: DeviceId {auditLogInfo.GetDeviceId()}, GeoLocation {auditLogInfo.GetLocationInfo()}, DeviceInfo {auditLogInfo.GetDeviceInfo()}");
