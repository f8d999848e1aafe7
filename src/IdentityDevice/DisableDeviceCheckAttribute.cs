/*
 * Method marker that exempts the method from the device check, as the tests show.
 */
using System;

namespace Ixtetor.Vcp.IdentityDevice;

[AttributeUsage(AttributeTargets.Method)]
public class DisableDeviceCheckAttribute : Attribute
{
}
