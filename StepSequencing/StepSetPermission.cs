namespace StepSequencing
{
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
     /// Defines the set of users that have permission.
     /// </summary>
    [Flags]
    public enum StepSetPermission
    {
        /// <summary>
        /// No Permissions
        /// </summary>
        [Display(ShortName = "None", Name = "None")]
        None = 0,

        /// <summary>
        /// Manufacturing Permission
        /// </summary>
        [Display(ShortName = "MFG", Name = "Manufacturing")]
        Manufacturing = 1,

        /// <summary>
        /// Service Permission
        /// </summary>
        [Display(ShortName = "SVC", Name = "Service")]
        Service = 2,

        /// <summary>
        /// Engineering Permission
        /// </summary>
        [Display(ShortName = "ENG", Name = "Engineering")]
        Engineering = 4,

        /// <summary>
        /// All bits enabled
        /// </summary>
        All = Manufacturing | Service | Engineering
    }
}
