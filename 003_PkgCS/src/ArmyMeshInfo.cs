/// <summary>
/// Plain data holder pairing a mesh name with two integer counts.
/// </summary>
public class ArmyMeshInfo
{
    public string MeshName;
    public int MeshNum;
    public int MeshSize;
}
