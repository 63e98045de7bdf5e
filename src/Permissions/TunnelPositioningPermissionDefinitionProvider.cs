/*
 * Registers the tunnel positioning permission tree with ABP's permission system. Define adds one
 * group, and under it a top-level permission for each area. Editable areas get Create, Update and
 * Delete children, while Home, Home3D, face record and both replay permissions stand alone. Every
 * permission is marked MultiTenancySides.Both, and every display name is a LocalizableString built
 * by L. Only Home3D carries a state checker.
 */
using Zalvotia.Ics.TunnelPositioning.Features;
using Zalvotia.Ics.TunnelPositioning.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TunnelPositioning.Permissions;

public class TunnelPositioningPermissionDefinitionProvider : PermissionDefinitionProvider
{
    /// <summary>
    /// ABP calls Define when it collects permission definitions. The names come from the
    /// TunnelPositioningPermissions constants, and grants are stored by name, so renaming a
    /// constant leaves grants saved under the old name unmatched.
    /// </summary>
    public override void Define(IPermissionDefinitionContext context)
    {
        // The group name is "TunnelPositioning", which is also the prefix of every permission name
        // below.
        var group = context.AddGroup(TunnelPositioningPermissions.GroupName, L("Permission:TunnelPositioning"));
        // MultiTenancySides.Both lets the permission be granted on the host side and inside
        // tenants alike; Host or Tenant alone would hide it from the other side.
        group.AddPermission(TunnelPositioningPermissions.Home.Default,L("Permission:Home"), multiTenancySide: MultiTenancySides.Both);
        // Home3D exists only while the EnableHome3D feature is enabled.
        group.AddPermission(TunnelPositioningPermissions.Home.Home3D, L("Permission:Home3D"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(new TunnelPositioningEnableSimpleStateChecker(TunnelPositioningFeatures.EnableHome3D));

        // AddPermission returns the definition so the CRUD children can hang under it. For
        // example, Create resolves to "TunnelPositioning" + ".TunnelPositioningInfo.Create" =
        // "TunnelPositioning.TunnelPositioningInfo.Create".
        var tunnelPositioningInfoPer = group.AddPermission(TunnelPositioningPermissions.TunnelPositioningInfo.Default, L("Permission:TunnelPositioningInfo"), multiTenancySide: MultiTenancySides.Both);
        // Every Create child shares the key "Permission:Create", and likewise Update and Delete,
        // so one translation serves all areas.
        tunnelPositioningInfoPer.AddChild(TunnelPositioningPermissions.TunnelPositioningInfo.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningInfoPer.AddChild(TunnelPositioningPermissions.TunnelPositioningInfo.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningInfoPer.AddChild(TunnelPositioningPermissions.TunnelPositioningInfo.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);

        // Labels follow the same parent-plus-three-children pattern as tunnel infos.
        var tunnelPositioningLabelPer = group.AddPermission(TunnelPositioningPermissions.TunnelPositioningLabel.Default, L("Permission:TunnelPositioningLabel"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningLabelPer.AddChild(TunnelPositioningPermissions.TunnelPositioningLabel.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningLabelPer.AddChild(TunnelPositioningPermissions.TunnelPositioningLabel.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningLabelPer.AddChild(TunnelPositioningPermissions.TunnelPositioningLabel.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);

        // Project info uses the same pattern, with its own constants for the names.
        var tunnelPositioningProjectInfoPer = group.AddPermission(TunnelPositioningPermissions.TunnelPositioningProjectInfo.Default, L("Permission:TunnelPositioningProjectInfo"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningProjectInfoPer.AddChild(TunnelPositioningPermissions.TunnelPositioningProjectInfo.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningProjectInfoPer.AddChild(TunnelPositioningPermissions.TunnelPositioningProjectInfo.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningProjectInfoPer.AddChild(TunnelPositioningPermissions.TunnelPositioningProjectInfo.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);

        // Face record, replay and 3D replay are single permissions with no Create, Update or
        // Delete children, so granting the default is all there is.
        group.AddPermission(TunnelPositioningPermissions.TunnelPositioningFaceRecord.Default, L("Permission:TunnelPositioningFaceRecord"), multiTenancySide: MultiTenancySides.Both);
        group.AddPermission(TunnelPositioningPermissions.TunnelPositioningReplay.Default, L("Permission:TunnelPositioningReplay"), multiTenancySide: MultiTenancySides.Both);
        group.AddPermission(TunnelPositioningPermissions.TunnelPositioningReplay3D.Default, L("Permission:TunnelPositioningReplay3D"), multiTenancySide: MultiTenancySides.Both);

        // Distance records get the parent-plus-three-children pattern again.
        var tunnelPositioningDistancePer =group.AddPermission(TunnelPositioningPermissions.TunnelPositioningDistance.Default, L("Permission:TunnelPositioningDistance"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningDistancePer.AddChild(TunnelPositioningPermissions.TunnelPositioningDistance.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningDistancePer.AddChild(TunnelPositioningPermissions.TunnelPositioningDistance.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningDistancePer.AddChild(TunnelPositioningPermissions.TunnelPositioningDistance.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);

        // Cars follow the same pattern.
        var tunnelPositioningCarPer = group.AddPermission(TunnelPositioningPermissions.TunnelPositioningCar.Default, L("Permission:TunnelPositioningCar"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningCarPer.AddChild(TunnelPositioningPermissions.TunnelPositioningCar.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningCarPer.AddChild(TunnelPositioningPermissions.TunnelPositioningCar.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningCarPer.AddChild(TunnelPositioningPermissions.TunnelPositioningCar.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);

        // Daily progress entries follow the same pattern.
        var tunnelPositioningDailyProgressPer = group.AddPermission(TunnelPositioningPermissions.TunnelPositioningDailyProgress.Default, L("Permission:TunnelPositioningDailyProgress"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningDailyProgressPer.AddChild(TunnelPositioningPermissions.TunnelPositioningDailyProgress.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningDailyProgressPer.AddChild(TunnelPositioningPermissions.TunnelPositioningDailyProgress.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningDailyProgressPer.AddChild(TunnelPositioningPermissions.TunnelPositioningDailyProgress.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);

        // The name and the key "Permission:TunnelPositioningMenber" must be spelled exactly as in
        // TunnelPositioningPermissions and the resource, or grants and display text will not
        // match.
        var tunnelPositioningMenberPer = group.AddPermission(TunnelPositioningPermissions.TunnelPositioningMenber.Default, L("Permission:TunnelPositioningMenber"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningMenberPer.AddChild(TunnelPositioningPermissions.TunnelPositioningMenber.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningMenberPer.AddChild(TunnelPositioningPermissions.TunnelPositioningMenber.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        tunnelPositioningMenberPer.AddChild(TunnelPositioningPermissions.TunnelPositioningMenber.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);
    }

    /// <summary>
    /// L wraps a key in a LocalizableString bound to TunnelPositioningResource; the text is looked
    /// up when it is displayed, not here.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<TunnelPositioningResource>(name);
    }
}
