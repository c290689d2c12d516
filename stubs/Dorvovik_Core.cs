// Small working replacement for the core plug-in's settings menu: it keeps each setting added to it
// in Ayarlar, the menu's own model, which is how the start and the tests see what Awake added.
using System.Collections.Generic;
using BepInEx.Configuration;

namespace Dorvovik_Core
{
    public record Ayar(string Kategori, string Isim, string Aciklama, object Entry, int? Min, int? Max);

    public static class CorePlugin
    {
        public static readonly List<Ayar> Ayarlar = new List<Ayar>();

        public static void AyarEkle(string kategori, string isim, string aciklama, ConfigEntry<bool> entry)
        {
            Ayarlar.Add(new Ayar(kategori, isim, aciklama, entry, null, null));
        }

        public static void AyarEkle(string kategori, string isim, string aciklama, ConfigEntry<int> entry, int min, int max)
        {
            Ayarlar.Add(new Ayar(kategori, isim, aciklama, entry, min, max));
        }
    }
}
