/*
 * Runs the plug-in's Awake once through reflection, records the settings it bound and restores
 * them before each test, so one test's values never reach the next. The helpers build drops from
 * names, call the patched stubs and join the result into one string, so each expected list reads
 * as text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dorvovik_Core;
using SelroVel;
using UnityEngine;
using Xunit;
using static SelroVel.DoubleDropsPlugin;

// The settings are static: the tests stay in one class, so none run in parallel.
public class DoubleDropsTests
{
    // Awake runs once, as in the host: Harmony must not patch twice.
    private static readonly (bool, int, int) Varsayilan;

    static DoubleDropsTests()
    {
        typeof(DoubleDropsPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new DoubleDropsPlugin(), null);
        Varsayilan = (ModAktif.Value, MadenCarpani.Value, HayvanDropCarpani.Value);
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this resets the shared static settings first.
    /// </summary>
    public DoubleDropsTests()
    {
        (ModAktif.Value, MadenCarpani.Value, HayvanDropCarpani.Value) = Varsayilan;
    }

    private static GameObject Nesne(string isim) => isim == null ? null : new GameObject(isim);

    private static string Maden(params string[] isimler) =>
        string.Join(",", new DropTable(isimler.Select(Nesne).ToArray()).GetDropList().Select(d => d?.name));

    /// <summary>
    /// A null key leaves only its count, so (null, 2) reads as "2".
    /// </summary>
    private static string Hayvan(params (string, int)[] droplar) =>
        string.Join(",", new CharacterDrop(droplar.Select(d => KeyValuePair.Create(Nesne(d.Item1), d.Item2)).ToArray())
            .GenerateDropList().Select(d => d.Key?.name + d.Value));

    [Fact]
    public void YuklemeAyarlariBaglarMenuyeEklerVeIkiKatVerir()
    {
        Assert.Equal((true, 2, 2), Varsayilan);
        Assert.Equal(new object[] { ModAktif, MadenCarpani, HayvanDropCarpani }, CorePlugin.Ayarlar.Select(a => a.Entry));
        // The boolean setting has no range; its null Min and Max print as empty, giving "-".
        Assert.Equal(new[] { "-", "1-5", "1-5" }, CorePlugin.Ayarlar.Select(a => $"{a.Min}-{a.Max}"));
        Assert.Equal("CopperOre,Stone,CopperOre", Maden("CopperOre", "Stone"));
        Assert.Equal("Et4", Hayvan(("Et", 2)));
    }

    [Fact]
    public void MadenCarpaniYalnizListedekiMadenleriEkler()
    {
        MadenCarpani.Value = 3;
        Assert.Equal("CopperOre,Stone,CopperOre,CopperOre", Maden("CopperOre", "Stone"));
        // Matching is by exact name: lowercase copperore gets no copies, and a null drop prints as
        // empty.
        Assert.Equal("copperore,", Maden("copperore", null));
        Assert.Equal("", Maden());
    }

    [Fact]
    public void HayvanCarpaniYalnizPozitifYiginlariCarpar()
    {
        HayvanDropCarpani.Value = 3;
        // With 3, a count of 2 becomes 6, while the null-keyed drop and counts of 0 and -1 stay as
        // they are.
        Assert.Equal("Et6,2,Et0,Et-1", Hayvan(("Et", 2), (null, 2), ("Et", 0), ("Et", -1)));
    }

    [Fact]
    public void KapaliModVeBirCarpaniListeleriDegistirmez()
    {
        foreach ((bool, int, int) ayar in new[] { (false, 3, 3), (true, 1, 1) })
        {
            (ModAktif.Value, MadenCarpani.Value, HayvanDropCarpani.Value) = ayar;
            Assert.Equal("CopperOre", Maden("CopperOre"));
            Assert.Equal("Et2", Hayvan(("Et", 2)));
        }
    }
}
