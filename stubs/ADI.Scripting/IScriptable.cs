// Replacement for the scripting library, which can't be had: an object that scripts can reach by
// its Name.
namespace ADI.Scripting
{
    public interface IScriptable
    {
        string Name { get; set; }
        string Description { get; set; }
    }
}
