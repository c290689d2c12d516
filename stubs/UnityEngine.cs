// Plain stand-in for the engine: a GameObject here is only its name.
namespace UnityEngine
{
    public class GameObject(string name)
    {
        public string name { get; } = name;
    }
}
