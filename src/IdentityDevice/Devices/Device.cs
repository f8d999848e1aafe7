/*
 * Device entity keyed by Guid. Its active, main and creation-time fields may each be null.
 */
using System;
using Ixtetor.Vcp.Domain;

namespace Ixtetor.Vcp.IdentityDevice.Devices;

public class Device : IEntity<Guid>
{
    public Guid Id { get; set; }

    public bool? IsActive { get; set; }

    public bool? IsMain { get; set; }

    public DateTime? CreationTime { get; set; }
}
