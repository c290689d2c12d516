// Plain stand-in for the game's two drop generators: each hands back a fresh list of the drops it was given.
// NoInlining keeps each call going through the method that Harmony patches.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class DropTable(params GameObject[] drops)
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<GameObject> GetDropList()
    {
        return new List<GameObject>(drops);
    }
}

public class CharacterDrop(params KeyValuePair<GameObject, int>[] drops)
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<KeyValuePair<GameObject, int>> GenerateDropList()
    {
        return new List<KeyValuePair<GameObject, int>>(drops);
    }
}
