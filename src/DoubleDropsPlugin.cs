/*
 * Multiplies loot by attaching Harmony postfixes to two drop-list methods, after Awake binds three
 * config entries. Drop-table results gain extra references to any item whose object name is in a
 * fixed set, and creature drop results get each stack count scaled. Both postfixes read the static
 * entries on every call, so Awake must run before any drop is generated.
 */
using System.Collections.Generic;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Dorvovik_Core;
using UnityEngine;

namespace SelroVel
{
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    [BepInDependency("com.dorvovik.core")]
    public class DoubleDropsPlugin : BaseUnityPlugin
    {
        public const string ModGUID = "com.dorvovik.doubledrops";
        public const string ModName = "SelroVel";
        public const string ModVersion = "5.0.0";

        public static ConfigEntry<bool> ModAktif;
        public static ConfigEntry<int> MadenCarpani;
        public static ConfigEntry<int> HayvanDropCarpani;

        /// <summary>
        /// Names must match exactly, using the default case-sensitive comparer.
        /// </summary>
        private static readonly HashSet<string> MadenIsimleri = new HashSet<string>
        {
            "CopperOre",
            "TinOre",
            "SilverOre",
            "IronScrap",
            "BlackMetalScrap",
            "Obsidian",
            "Flint",
            "Coal",
            "Crystal",
            "FlametalOre",
            "FlametalOreNew"
        };

        private void Awake()
        {
            ModAktif = Config.Bind("Genel", "ModAktif", true, "Maden ve hayvan 2x drop sistemini acar/kapatir");
            MadenCarpani = Config.Bind("Carpanlar", "MadenCarpani", 2, "Kazilan maden ve zindan demir droplari carpani (1 - 5)");
            HayvanDropCarpani = Config.Bind("Carpanlar", "HayvanDropCarpani", 2, "Hayvan ve yaratiklardan dusen ganimet carpani (1 - 5)");

            CorePlugin.AyarEkle("2x Maden ve Hayvan", "Mod Aktif", "Maden ve hayvan ganimetlerini 2x yapar.", ModAktif);
            CorePlugin.AyarEkle("2x Maden ve Hayvan", "Maden Drop Carpani", "Bakir, kalay, gumus ve zindan demir droplarini carpar.", MadenCarpani, 1, 5);
            CorePlugin.AyarEkle("2x Maden ve Hayvan", "Hayvan Drop Carpani", "Domuz, neck, geyik ve yaratik droplarini carpar.", HayvanDropCarpani, 1, 5);

            Harmony harmony = new Harmony(ModGUID);
            // Passing this type applies only the two attributed postfixes below.
            harmony.CreateClassProcessor(typeof(DoubleDropsPlugin)).Patch();
        }

        [HarmonyPatch(typeof(DropTable), "GetDropList", new System.Type[] { })]
        [HarmonyPostfix]
        private static void MadenDroplariniCarp(ref List<GameObject> __result)
        {
            // Switch off, a multiplier of 1 or below, or a null or empty list leaves the game's
            // result unchanged.
            if (!ModAktif.Value || MadenCarpani.Value <= 1 || __result == null || __result.Count == 0)
                return;

            int ekstraCopy = MadenCarpani.Value - 1;
            // The bound is fixed before appending, so added entries are never rescanned. With
            // multiplier 3, [CopperOre, Stone] becomes [CopperOre, Stone, CopperOre, CopperOre].
            int orijinalUzunluk = __result.Count;

            for (int i = 0; i < orijinalUzunluk; i++)
            {
                GameObject drop = __result[i];
                if (drop != null && MadenIsimleri.Contains(drop.name))
                {
                    for (int e = 0; e < ekstraCopy; e++)
                        __result.Add(drop);
                }
            }
        }

        [HarmonyPatch(typeof(CharacterDrop), "GenerateDropList")]
        [HarmonyPostfix]
        private static void HayvanDroplariniCarp(ref List<KeyValuePair<GameObject, int>> __result)
        {
            if (!ModAktif.Value || HayvanDropCarpani.Value <= 1 || __result == null)
                return;

            int kat = HayvanDropCarpani.Value;

            for (int i = 0; i < __result.Count; i++)
            {
                KeyValuePair<GameObject, int> drop = __result[i];
                // Null items and non-positive counts stay as they are. A count of 2 with
                // multiplier 3 becomes 6, and the immutable pair is replaced in place.
                if (drop.Key != null && drop.Value > 0)
                    __result[i] = new KeyValuePair<GameObject, int>(drop.Key, drop.Value * kat);
            }
        }
    }
}
