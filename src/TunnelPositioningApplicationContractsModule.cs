/*
 * Declares the ABP module for the tunnel positioning application contracts. Its DependsOn
 * attributes make ABP load the domain-shared, DDD application contracts, authorization, UWB,
 * organization unit and face contract modules first. The empty body adds no configuration of its
 * own.
 */
using Zalvotia.Ics.Face;
using Zalvotia.Ics.OrganizationUnit;
using Zalvotia.Ics.Uwb;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning;

/// <summary>
/// ABP merges all DependsOn attributes on the class, so listing dependencies across several
/// attributes acts the same as one list.
/// </summary>
[DependsOn(
    typeof(TunnelPositioningDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
)]
[DependsOn(typeof(UwbApplicationContractsModule))]
[DependsOn(typeof(OrganizationUnitApplicationContractsModule))]
[DependsOn(typeof(FaceApplicationContractsModule))]
public class TunnelPositioningApplicationContractsModule : AbpModule
{

}
