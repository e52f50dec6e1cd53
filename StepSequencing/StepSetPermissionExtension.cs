using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace StepSequencing
{
    /// <summary>
    /// Extension class for the StepSetPermission enum, providing additional functionality for permission handling.
    /// </summary>
    public static class StepSetPermissionExtension
    {
        /// <summary>
        /// Defines a mapping between user levels and their corresponding step set permissions.
        /// </summary>
        private static readonly Dictionary<Sequence.UserLevel, StepSetPermission> PermissionMap = new Dictionary<Sequence.UserLevel, StepSetPermission>
        {
            { Sequence.UserLevel.Engineering, StepSetPermission.Engineering },
            { Sequence.UserLevel.Manufacturing, StepSetPermission.Manufacturing },
            { Sequence.UserLevel.Service, StepSetPermission.Service }
        };

        /// <summary>
        /// Converts a UserLevel to its corresponding StepSetPermission.
        /// </summary>
        public static StepSetPermission ToStepSetPermission(this Sequence.UserLevel userLevel)
        {
            // Levels missing from PermissionMap map to None, which IsAllowed always rejects.
            return PermissionMap.TryGetValue(userLevel, out var permission) ? permission : StepSetPermission.None;
        }

        /// <summary>
        /// Determines if a specific user level is allowed based on the step set permission.
        /// </summary>
        public static bool IsAllowed(this StepSetPermission stepSetPermission, Sequence.UserLevel userLevel)
        {
            var userPermission = userLevel.ToStepSetPermission();
            // The None check is needed because (x & 0) == 0 holds for every x, so an unmapped
            // level would otherwise pass.
            return userPermission != StepSetPermission.None &&
                   (stepSetPermission & userPermission) == userPermission;
        }

        /// <summary>
        /// Returns an enumerable of all the flags in an enum type
        /// </summary>
        /// <typeparam name="TEnum">The enum type</typeparam>
        public static IEnumerable<TEnum> GetEnumFlags<TEnum>()
        {
            return Enum.GetValues(typeof(TEnum))
                .OfType<TEnum>()
                .Where(v => {
                    // Convert.ToInt32 assumes the enum's values fit in an int.
                    int intValue = Convert.ToInt32(v);
                    // A value that is a nonzero power of two has exactly one bit set, so x & (x -
                    // 1) clears it to 0; e.g. 4 & 3 = 0, but All = 7 gives 7 & 6 = 6 and is
                    // excluded, as is None = 0.
                    return intValue != 0 && (intValue & (intValue - 1)) == 0;
                });
        }

        /// <summary>
        /// Gets the long name of a single selected flag, or the short names of several selected flags
        /// </summary>
        /// <param name="stepSetPermission">The selection of step set permissions</param>
        public static string GetSmartName(this StepSetPermission stepSetPermission)
        {
            var selectedPermissions = GetEnumFlags<StepSetPermission>()
                .Where(e => stepSetPermission.HasFlag(e))
                .ToArray();

            // No flags set means None; None is never returned by GetEnumFlags, so it is named
            // explicitly.
            if (selectedPermissions.Length == 0)
                return GetSingleName(StepSetPermission.None);
            if (selectedPermissions.Length == 1)
                return GetSingleName(selectedPermissions[0]);
            // Short names follow GetValues order, ascending by value; e.g. Manufacturing |
            // Engineering gives "MFG, ENG".
            return string.Join(", ", selectedPermissions.Select(GetSingleShortName));
        }

        private static string GetSingleName(StepSetPermission stepSetPermission)
        {
            // GetField is only found for a value that matches a declared member name; a combined
            // value such as 3 would give a null field.
            FieldInfo field = typeof(StepSetPermission).GetField(stepSetPermission.ToString());
            return field.GetCustomAttribute<DisplayAttribute>()?.Name
                ?? field.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName
                ?? field.Name;
        }

        private static string GetSingleShortName(StepSetPermission stepSetPermission)
        {
            FieldInfo field = typeof(StepSetPermission).GetField(stepSetPermission.ToString());
            return field.GetCustomAttribute<DisplayAttribute>()?.ShortName ?? field.Name;
        }
    }
}
