// The host's part: loads the plugin as the mod loader would, then plays a few moments of a run.
using System;
using RoR2;
using StandIn;
using UnityEngine;
using ZoneArtifacts;

// StartRun comes after loading, so BuildDropTable hooks registered by then run when StartRun
// builds the drop tables.
Host.LoadPlugin<ZoneArtifactsPlugin>();
Run run = Host.StartRun(seed: 42);

CharacterMaster player = Host.SpawnMaster("Player");
// Items are given before any body exists, so no inventory event fires yet, and SpawnBody's
// RecalculateStats counts them. An unknown name finds null, which GiveItem ignores.
foreach (string item in new[] { "ZA_BATTERY", "ZA_SUN", "ZA_THUNDERBERRY", "ZA_COMPASS" })
    player.inventory.GiveItem(ItemCatalog.Find(item));
CharacterBody body = player.SpawnBody(Vector3.zero, TeamIndex.Player);
CharacterBody monster = Host.SpawnMaster("Lemurian").SpawnBody(new Vector3(0f, 0f, 8f), TeamIndex.Monster, maxHealth: 200f);

Host.Step(3f);
// The attacker is the player's body, so damage hooks and the DamageReport's attackerBody see the
// player.
monster.healthComponent.TakeDamage(new DamageInfo { damage = body.damage, attacker = body.gameObject, procCoefficient = 1f });
Host.Step(2f);

Console.WriteLine();
Console.WriteLine($"Player: health {body.healthComponent.health:0.#}/{body.healthComponent.fullHealth:0.#}, armor {body.armor:0.#}, " +
    $"move speed {body.moveSpeed:0.##}, regen {body.regen:0.##}/s, damage {body.damage:0.#}");
Console.WriteLine($"Radiation Sickness stacks: {player.inventory.GetItemCount(ItemCatalog.Find("ZA_RADIATION_SICKNESS"))}");
Console.WriteLine($"Lemurian: health {monster.healthComponent.health:0.#}/{monster.healthComponent.fullHealth:0.#}");
