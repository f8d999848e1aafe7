/*
 * Stores three device-related values on an audit log record as named extra properties. Each value
 * has a getter and setter pair that reads and writes through GetProperty and SetProperty under a
 * fixed key, so the values travel with the record's property bag rather than in typed fields.
 */
using Ixtetor.Vcp.Data;

namespace Ixtetor.Vcp.Auditing;

public static class IdentityDeviceAuditLogInfoExtensions
{
    private const string DeviceIdKey = "DeviceId";
    /// <summary>
    /// The location value is stored under a key that differs from its method names, so code reading
    /// the stored properties directly must use this key.
    /// </summary>
    private const string LocationInfoKey = "GeoLocation";
    private const string DeviceInfoKey = "DeviceInfo";

    public static string? GetDeviceId(this AuditLogInfo auditLogInfo)
    {
        return auditLogInfo.GetProperty<string?>(DeviceIdKey);
    }

    public static void SetDeviceId(this AuditLogInfo auditLogInfo, string? deviceId)
    {
        auditLogInfo.SetProperty(DeviceIdKey, deviceId);
    }

    public static string? GetLocationInfo(this AuditLogInfo auditLogInfo)
    {
        return auditLogInfo.GetProperty<string?>(LocationInfoKey);
    }

    public static void SetLocationInfo(this AuditLogInfo auditLogInfo, string? locationInfo)
    {
        auditLogInfo.SetProperty(LocationInfoKey, locationInfo);
    }

    public static string? GetDeviceInfo(this AuditLogInfo auditLogInfo)
    {
        return auditLogInfo.GetProperty<string?>(DeviceInfoKey);
    }

    public static void SetDeviceInfo(this AuditLogInfo auditLogInfo, string? deviceInfo)
    {
        auditLogInfo.SetProperty(DeviceInfoKey, deviceInfo);
    }
}
