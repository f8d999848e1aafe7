/*
 * Each test gets its own container from TestModule, because xUnit makes a new instance per test.
 * SignIn chooses the device and principal, and the tests then call the checker, the proxied test
 * service or the audit helper. They pin the error code for each failed requirement, show that the
 * current device exists only inside a proxied call, and check which services get proxies and how
 * audit entries are filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Castle.DynamicProxy;
using Ixtetor.Vcp.Auditing;
using Ixtetor.Vcp.Authorization;
using Ixtetor.Vcp.Domain;
using Ixtetor.Vcp.IdentityDevice.Devices;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ixtetor.Vcp.IdentityDevice.Tests;

public class IdentityDeviceTests
{
    private readonly IServiceProvider _services = new ServiceCollection().AddApplication<TestModule>().BuildServiceProvider();

    private T Get<T>()
        where T : notnull
    {
        return _services.GetRequiredService<T>();
    }

    /// <summary>
    /// Builds a device created createdDaysAgo days before now; a null count makes the lifted
    /// multiplication null, so CreationTime is null. It stores the device only when known is set.
    /// It then signs in location and device-info claims, adding the device id claim only when
    /// withClaim is set. By default the device is active, main, 8 days old, stored and claimed.
    /// </summary>
    private Device SignIn(bool isActive = true, bool isMain = true, int? createdDaysAgo = 8, bool known = true, bool withClaim = true)
    {
        var device = new Device { Id = Guid.NewGuid(), IsActive = isActive, IsMain = isMain, CreationTime = DateTime.Now - TimeSpan.FromDays(1) * createdDaysAgo };
        if (known)
        {
            Get<IRepository<Device, Guid>>().InsertAsync(device).GetAwaiter().GetResult();
        }

        var claims = new List<Claim> { new(IdentityDeviceClaimTypes.LocationInfo, "Berlin"), new(IdentityDeviceClaimTypes.DeviceInfo, "Phone") };
        if (withClaim)
        {
            claims.Add(new(IdentityDeviceClaimTypes.DeviceId, device.Id.ToString()));
        }

        Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(claims, "Test"));
        return device;
    }

    [Fact]
    public async Task Protected_call_passes_an_active_device_and_refuses_an_inactive_one()
    {
        SignIn();
        await Get<ITestService>().GetCurrentDeviceIdAsync();
        // Replacing the principal makes the same call see an inactive device, which is refused
        // with 010002.
        SignIn(isActive: false);
        var exception = await Assert.ThrowsAsync<VcpAuthorizationException>(() => Get<ITestService>().GetCurrentDeviceIdAsync());
        Assert.Equal("Ixtetor.IdentityDevice:010002", exception.Code);
    }

    [Fact]
    public async Task Current_device_is_the_users_inside_the_call_only()
    {
        var device = SignIn();
        Assert.Equal(device.Id, await Get<ITestService>().GetCurrentDeviceIdAsync());
        // Resolved outside any proxied call, so no device is current and Id is null.
        Assert.Null(Get<ICurrentDevice>().Id);
    }

    [Fact]
    public async Task Direct_check_passes_a_device_that_meets_every_requirement()
    {
        // Eight days exceeds the 7-day minimum and the other flags are met, so CheckAsync
        // completes without throwing.
        SignIn(createdDaysAgo: 8);
        await Get<IDeviceChecker>().CheckAsync(true, true, TimeSpan.FromDays(7));
    }

    [Fact]
    public void Audit_entry_carries_the_signed_in_device_client_info()
    {
        var device = SignIn();
        var auditLogInfo = Get<AuditingHelper>().CreateAuditLogInfo();
        Assert.Equal(device.Id.ToString(), auditLogInfo.GetDeviceId());
        Assert.Equal("Berlin", auditLogInfo.GetLocationInfo());
        Assert.Equal("Phone", auditLogInfo.GetDeviceInfo());
    }

    /// <summary>
    /// Each row breaks one requirement. A missing id claim or an unstored device gives 010001, a
    /// non-main device gives 010003, and a device 3 days old or with no creation time gives 010004.
    /// The DeviceId data entry is present exactly when the id claim was sent.
    /// </summary>
    [Theory]
    [InlineData(true, 8, true, false, "010001")]
    [InlineData(true, 8, false, true, "010001")]
    [InlineData(false, 8, true, true, "010003")]
    [InlineData(true, 3, true, true, "010004")]
    [InlineData(true, null, true, true, "010004")]
    public async Task Device_checker_refuses_each_unmet_requirement_with_its_code(bool isMain, int? createdDaysAgo, bool known, bool withClaim, string code)
    {
        SignIn(true, isMain, createdDaysAgo, known, withClaim);
        var exception = await Assert.ThrowsAsync<VcpAuthorizationException>(() => Get<IDeviceChecker>().CheckAsync(true, true, TimeSpan.FromDays(7)));
        Assert.Equal("Ixtetor.IdentityDevice:" + code, exception.Code);
        Assert.Equal(withClaim, exception.Data.Contains("DeviceId"));
    }

    [Fact]
    public async Task Checker_service_skips_disabled_methods_and_class_attributes_on_non_public_methods()
    {
        // The device is inactive, yet both calls return its id. One method carries
        // DisableDeviceCheck, and the other is an explicit interface implementation, which is
        // private on the class, so the class-level attribute does not guard it.
        var device = SignIn(isActive: false);
        Assert.Equal(device.Id, await Get<ITestService>().GetWithCheckDisabledAsync());
        Assert.Equal(device.Id, await Get<ITestService>().GetThroughNonPublicMethodAsync());
    }

    [Fact]
    public void Registrar_proxies_only_services_that_ask_for_the_device_check()
    {
        // The manager has no attribute and no marker, so it is plain. Both probes are proxied, one
        // through IDeviceCheckEnabled and one through an attribute on a private method, which
        // gives 2.
        Assert.False(ProxyUtil.IsProxy(Get<IIdentityDeviceManager>()));
        Assert.Equal(2, Get<IEnumerable<IProbe>>().Count(ProxyUtil.IsProxy));
    }

    [Fact]
    public async Task Interceptor_skips_an_applied_device_check_but_still_sets_the_current_device()
    {
        // Recording the concern name on the unproxied target makes the interceptor skip the check,
        // so the inactive device passes. The returned id shows that the current device is still
        // set.
        var device = SignIn(isActive: false);
        var service = Get<ITestService>();
        ((TestService)ProxyUtil.GetUnproxiedInstance(service)!).AppliedCrossCuttingConcerns.Add("DeviceChecking");
        Assert.Equal(device.Id, await service.GetCurrentDeviceIdAsync());
    }

    [Fact]
    public void Audit_contributor_keeps_values_set_earlier()
    {
        var device = SignIn();
        var auditLogInfo = new AuditLogInfo();
        // A location set before the contributor runs survives, while the unset device id is filled
        // from the claims.
        auditLogInfo.SetLocationInfo("Paris");
        new IdentityDeviceAuditLogContributor().PreContribute(new AuditLogContributionContext(_services, auditLogInfo));
        Assert.Equal("Paris", auditLogInfo.GetLocationInfo());
        Assert.Equal(device.Id.ToString(), auditLogInfo.GetDeviceId());
    }
}
