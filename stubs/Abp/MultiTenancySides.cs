// Stand-in for ABP's Volo.Abp.MultiTenancy.MultiTenancySides, which NuGet does not serve here.
using System;

namespace Volo.Abp.MultiTenancy;

[Flags]
public enum MultiTenancySides : byte
{
    Tenant = 1,
    Host = 2,
    Both = Tenant | Host
}
