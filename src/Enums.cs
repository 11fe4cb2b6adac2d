using RobotOM;

namespace DynamoSimulation.RSA
{
    /// <summary>
    /// The label kinds that the attribute nodes list, each valued as the application's label type.
    /// </summary>
    public enum Label
    {
        Support = (int)IRobotLabelType.I_LT_SUPPORT,
        SectionBar = (int)IRobotLabelType.I_LT_BAR_SECTION,
        ReleaseBar = (int)IRobotLabelType.I_LT_BAR_RELEASE,
        OffsetBar = (int)IRobotLabelType.I_LT_BAR_OFFSET,
        CableBar = (int)IRobotLabelType.I_LT_BAR_CABLE,
        MemberBar = (int)IRobotLabelType.I_LT_MEMBER_TYPE,
        Material = (int)IRobotLabelType.I_LT_MATERIAL
    }

    /// <summary>
    /// The result kinds; reactions use the force components.
    /// </summary>
    public enum ResultType
    {
        BarForce = 1,
        Displacements,
        ChecksBar
    }

    /// <summary>
    /// The fixed load case lists.
    /// </summary>
    public enum StringTypes
    {
        LoadCaseType,
        LoadCaseNature,
        CombinationNature
    }
}
