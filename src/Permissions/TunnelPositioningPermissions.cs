using Volo.Abp.Reflection;

namespace Zalvotia.Ics.TunnelPositioning.Permissions;

/// <summary>
/// Defines data access control permissions for tunnel positioning module.
/// </summary>
public class TunnelPositioningPermissions
{
    /// <summary>
    /// Permission group name.
    /// </summary>
    public const string GroupName = "TunnelPositioning";

    /// <summary>
    /// Gets all tunnel positioning permission values.
    /// </summary>
    /// <returns>All tunnel positioning permission values.</returns>
    public static string[] GetAll()
    {
        // Collects every public const string of this class and its nested classes, including
        // GroupName itself, so a new constant is picked up here without any further change.
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(TunnelPositioningPermissions));
    }

    /// <summary>
    /// Home page.
    /// </summary>
    public class Home
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".Home";

        /// <summary>
        /// Home3D page.
        /// </summary>
        public const string Home3D = GroupName + ".Home3D";
    }

    /// <summary>
    /// Tunnel positioning information permissions.
    /// </summary>
    public class TunnelPositioningInfo
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningInfo";

        /// <summary>
        /// Update permission.
        /// </summary>
        public const string Update = GroupName + ".TunnelPositioningInfo.Update";

        /// <summary>
        /// Create permission.
        /// </summary>
        public const string Create = GroupName + ".TunnelPositioningInfo.Create";

        /// <summary>
        /// Delete permission.
        /// </summary>
        public const string Delete = GroupName + ".TunnelPositioningInfo.Delete";
    }

    /// <summary>
    /// Tunnel positioning label permissions.
    /// </summary>
    public class TunnelPositioningLabel
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningLabel";

        /// <summary>
        /// Update permission.
        /// </summary>
        public const string Update = GroupName + ".TunnelPositioningLabel.Update";

        /// <summary>
        /// Create permission.
        /// </summary>
        public const string Create = GroupName + ".TunnelPositioningLabel.Create";

        /// <summary>
        /// Delete permission.
        /// </summary>
        public const string Delete = GroupName + ".TunnelPositioningLabel.Delete";
    }

    /// <summary>
    /// Tunnel positioning project information permissions.
    /// </summary>
    public class TunnelPositioningProjectInfo
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningProjectInfo";

        /// <summary>
        /// Update permission.
        /// </summary>
        public const string Update = GroupName + ".TunnelPositioningProjectInfo.Update";

        /// <summary>
        /// Create permission.
        /// </summary>
        public const string Create = GroupName + ".TunnelPositioningProjectInfo.Create";

        /// <summary>
        /// Delete permission.
        /// </summary>
        public const string Delete = GroupName + ".TunnelPositioningProjectInfo.Delete";
    }

    /// <summary>
    /// Tunnel positioning face record permissions.
    /// </summary>
    public class TunnelPositioningFaceRecord
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningFaceRecord";
    }

    /// <summary>
    /// Tunnel positioning distance permissions.
    /// </summary>
    public class TunnelPositioningDistance
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningDistance";

        /// <summary>
        /// Update permission.
        /// </summary>
        public const string Update = GroupName + ".TunnelPositioningDistance.Update";

        /// <summary>
        /// Create permission.
        /// </summary>
        public const string Create = GroupName + ".TunnelPositioningDistance.Create";

        /// <summary>
        /// Delete permission.
        /// </summary>
        public const string Delete = GroupName + ".TunnelPositioningDistance.Delete";
    }

    /// <summary>
    /// Tunnel positioning replay permissions.
    /// </summary>
    public class TunnelPositioningReplay
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningReplay";
    }

    /// <summary>
    /// Tunnel positioning replay 3D permissions.
    /// </summary>
    public class TunnelPositioningReplay3D
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningReplay3D";
    }

    /// <summary>
    /// Tunnel positioning car permissions.
    /// </summary>
    public class TunnelPositioningCar
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningCar";

        /// <summary>
        /// Update permission.
        /// </summary>
        public const string Update = GroupName + ".TunnelPositioningCar.Update";

        /// <summary>
        /// Create permission.
        /// </summary>
        public const string Create = GroupName + ".TunnelPositioningCar.Create";

        /// <summary>
        /// Delete permission.
        /// </summary>
        public const string Delete = GroupName + ".TunnelPositioningCar.Delete";
    }

    /// <summary>
    /// Tunnel positioning daily progress permissions.
    /// </summary>
    public class TunnelPositioningDailyProgress
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningDailyProgress";

        /// <summary>
        /// Update permission.
        /// </summary>
        public const string Update = GroupName + ".TunnelPositioningDailyProgress.Update";

        /// <summary>
        /// Create permission.
        /// </summary>
        public const string Create = GroupName + ".TunnelPositioningDailyProgress.Create";

        /// <summary>
        /// Delete permission.
        /// </summary>
        public const string Delete = GroupName + ".TunnelPositioningDailyProgress.Delete";
    }

    /// <summary>
    /// Tunnel positioning member permissions.
    /// </summary>
    public class TunnelPositioningMenber
    {
        /// <summary>
        /// Default permission.
        /// </summary>
        public const string Default = GroupName + ".TunnelPositioningMenber";

        /// <summary>
        /// Update permission.
        /// </summary>
        public const string Update = GroupName + ".TunnelPositioningMenber.Update";

        /// <summary>
        /// Create permission.
        /// </summary>
        public const string Create = GroupName + ".TunnelPositioningMenber.Create";

        /// <summary>
        /// Delete permission.
        /// </summary>
        public const string Delete = GroupName + ".TunnelPositioningMenber.Delete";
    }
}
