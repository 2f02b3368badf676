// Empty on purpose: UpDate holds an instance, but no code calls a member of it, and the strings
// it hides are not decoded here.
namespace LorsaVo
{
    public class DesClass
    {
    }
}
