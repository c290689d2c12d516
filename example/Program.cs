// Does the host's part: loads the plug-in, sets its settings as a player does, then runs the drop code.
// Call: dotnet run --project example -- ModAktif MadenCarpani HayvanDropCarpani [Name:Count ...]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dorvovik_Core;
using SelroVel;
using static SelroVel.DoubleDropsPlugin;
using UnityEngine;

typeof(DoubleDropsPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new DoubleDropsPlugin(), null);
foreach (Ayar ayar in CorePlugin.Ayarlar)
    Console.WriteLine($"{ayar.Kategori}, {ayar.Isim}: {((dynamic)ayar.Entry).Value}" + (ayar.Min == null ? "" : $" ({ayar.Min} - {ayar.Max})"));

ModAktif.Value = bool.Parse(args[0]);
MadenCarpani.Value = int.Parse(args[1]);
HayvanDropCarpani.Value = int.Parse(args[2]);

KeyValuePair<GameObject, int>[] droplar = args.Skip(3).Select(a => a.Split(':'))
    .Select(p => KeyValuePair.Create(new GameObject(p[0]), int.Parse(p[1]))).ToArray();
Console.WriteLine("DropTable: " + string.Join(", ", new DropTable(droplar.Select(d => d.Key).ToArray()).GetDropList().Select(d => d.name)));
Console.WriteLine("CharacterDrop: " + string.Join(", ", new CharacterDrop(droplar).GenerateDropList().Select(d => $"{d.Key.name} x{d.Value}")));
