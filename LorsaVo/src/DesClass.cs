// Empty on purpose: UpDate holds an instance, but the first commit gives this class no members
// and the strings it hides are not decoded here.
namespace LorsaVo
{
    public class DesClass
    {
    }
}
