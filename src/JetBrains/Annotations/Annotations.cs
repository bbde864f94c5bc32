#pragma warning disable 1591
namespace JetBrains.Annotations
{
  using System;

  /// <summary>Specifies assertion type. If the assertion method argument satisfies the condition, then the execution continues. Otherwise, execution is assumed to be halted.</summary>
  public enum AssertionConditionType
  {
    IS_TRUE = 0,
    IS_FALSE = 1,
    IS_NULL = 2,
    IS_NOT_NULL = 3,
  }

  /// <summary>Flags providing description of 'how' given element is implicitly used, i.e., element is instantiated or element fields are assigned to.</summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Combined value 1 | 2 | 4 = 7; it does not include InstantiatedNoFixedConstructorSignature.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    /// <summary>Only entity marked with attribute considered used.</summary>
    Access = 1,
    /// <summary>Indicates implicit assignment to a member.</summary>
    Assign = 2,
    /// <summary>Indicates implicit instantiation of a type with fixed constructor signature. That means any unused constructor parameters won't be reported as such.</summary>
    InstantiatedWithFixedConstructorSignature = 4,
    /// <summary>
    /// Separate bit from the fixed-signature flag, so both can be set together.
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8,
  }

  /// <summary>Flags providing description of where use should be anticipated, i.e., type defines whole assembly instead of one element.</summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Only the marked element itself counts as used, not its members.
    /// </summary>
    Default = Itself,
    Itself = 1,
    /// <summary>Indicates implicit use of any type member. Member kind has nothing in common with runtime semantics, all fields, properties, methods, events marked with the attribute considered used.</summary>
    Members = 2,
    /// <summary>Indicates implicit use of anything associated with the type.</summary>
    WithMembers = Itself | Members
  }

  /// <summary>Indicates that the marked type is usually instantiated implicitly and should be ignored by UnusedTypeAnalyzer.</summary>
  /// <remarks>Code analysis is not affected.</remarks>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
  public sealed class UsedImplicitlyAttribute : Attribute
  {
    /// <summary>
    /// Equivalent to Access | Assign | InstantiatedWithFixedConstructorSignature applied to the
    /// type itself.
    /// </summary>
    public UsedImplicitlyAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

    /// <summary>
    /// The other constructors chain here, filling any omitted argument with its Default value.
    /// </summary>
    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
    {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default) { }

    public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags) { }

    /// <summary>
    /// Private setters make the flags fixed once the attribute is constructed.
    /// </summary>
    public ImplicitUseKindFlags UseKindFlags { get; private set; }
    public ImplicitUseTargetFlags TargetFlags { get; private set; }
  }
}
