/*
 * Declares the enums used by the annotation attributes, two of them as combinable [Flags] sets.
 */
using System;

namespace JetBrains.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3,
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is 7, which is Access, Assign and InstantiatedWithFixedConstructorSignature
        /// together (1 + 2 + 4).
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 1,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// WithMembers is Itself | Members (1 | 2), and Default equals Itself.
        /// </summary>
        WithMembers = 3,
    }
}
