/*
 * Holds the mod's item data as one static read-only array of ItemSpec records, filled in by object
 * initializers. Each record ties a ZId identifier to a string key, icon and model file names, an
 * RoR2 ItemTier, a signed radiation value, a hex colour, tag strings and an array of Eff values.
 * It also carries English and Russian text for the name, pickup line, description and lore, marked
 * up with the game's style tags. Each Eff is built from an EffectKind and five numbers. The final
 * record is the Radiation Sickness entry: NoTier, an empty model file name, and tags that keep it
 * from being stolen, duplicated or used by the brother. The field is readonly, but that only fixes
 * the array reference, so its elements can still be replaced.
 */
using System;
using RoR2;

namespace ZoneArtifacts
{
    /// <summary>
    /// Table with all artifact definitions.
    /// </summary>
    internal static class Specs
    {
        /// <summary>All artifacts defined by the mod (including the Radiation Sickness debuff).</summary>
        public static readonly ItemSpec[] All = new ItemSpec[]
        {
            new ItemSpec
            {
                // Rad is signed. Positive values match the "Radiation +N" line in the description,
                // and negative ones, as on Bubble with -2, match "Radiation resistance N". Fx is
                // empty here even though the description lists a speed bonus and chain lightning.
                // The pickup and description strings are written out by hand, and nothing in this
                // table derives them from Rad or Fx. A changed number therefore has to be edited
                // in both the English and the Russian strings. In this entry, the icon and model
                // file names are the lowercased Key with a .png or .zam extension.
                Id = ZId.Battery, Key = "BATTERY", IconFile = "battery.png", ModelFile = "battery.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#e8c33a", Tags = new[] { "Utility", "Damage" },
                Fx = new Eff[0],
                NameEn = "Battery",
                PickupEn = "+8% move speed. On hit: 7% chance of chain lightning (60% dmg). Radiation +1.",
                DescEn = "Increase <style=cIsUtility>movement speed</style> by <style=cIsUtility>8%</style> <style=cStack>(+8% per stack)</style>. <style=cIsDamage>7%</style> <style=cStack>(+7% per stack)</style> chance on hit to discharge <style=cIsDamage>chain lightning</style> for <style=cIsDamage>60% damage</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It hums in your pocket like a trapped insect. The charge never runs out, and no instrument can say why.",
                NameRu = "Батарейка",
                PickupRu = "+8% скорости бега. При попадании: 7% шанс цепной молнии (60% урона). Радиация +1.",
                DescRu = "Увеличивает <style=cIsUtility>скорость передвижения</style> на <style=cIsUtility>8%</style> <style=cStack>(+8% за каждый)</style>. Шанс <style=cIsDamage>7%</style> <style=cStack>(+7% за каждый)</style> при попадании выпустить <style=cIsDamage>цепную молнию</style> на <style=cIsDamage>60% урона</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Она гудит в кармане, как пойманное насекомое. Заряд не кончается, и ни один прибор не может объяснить почему.",
            },
            new ItemSpec
            {
                Id = ZId.Crystal, Key = "CRYSTAL", IconFile = "crystal.png", ModelFile = "crystal.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#ff7a3d", Tags = new[] { "Utility" },
                Fx = new Eff[0],
                NameEn = "Crystal",
                PickupEn = "+6 armor. -25% burn damage taken. Radiation +1.",
                DescEn = "Gain <style=cIsHealing>6 armor</style> <style=cStack>(+6 per stack)</style>. Take <style=cIsHealing>25%</style> less <style=cIsDamage>burn damage</style> <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Warm to the touch even in January. Stalkers keep it close when the Zone starts to smoulder.",
                NameRu = "Кристалл",
                PickupRu = "+6 брони. -25% урона от горения. Радиация +1.",
                DescRu = "Даёт <style=cIsHealing>6 брони</style> <style=cStack>(+6 за каждый)</style>. Вы получаете на <style=cIsHealing>25%</style> меньше <style=cIsDamage>урона от горения</style> <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Тёплый на ощупь даже в январе. Сталкеры держат его при себе, когда Зона начинает тлеть.",
            },
            new ItemSpec
            {
                Id = ZId.Cavity, Key = "CAVITY", IconFile = "cavity.png", ModelFile = "cavity.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#c9573a", Tags = new[] { "Healing" },
                Fx = new Eff[0],
                NameEn = "Cavity",
                PickupEn = "+8% max HP, +0.5 HP/s regen. -30% bleed damage taken. Radiation +1.",
                DescEn = "Increase <style=cIsHealing>maximum health</style> by <style=cIsHealing>8%</style> <style=cStack>(+8% per stack)</style>. Gain <style=cIsHealing>+0.5 base health regeneration</style> <style=cStack>(+0.5 per stack)</style>. Take <style=cIsHealing>30%</style> less <style=cIsDamage>bleed damage</style> <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A hollow where something used to be. Wounds close faster around it, as if it were hungry for them.",
                NameRu = "Полость",
                PickupRu = "+8% макс. здоровья, +0.5 ХП/с регенерации. -30% урона от кровотечения. Радиация +1.",
                DescRu = "Увеличивает <style=cIsHealing>максимальное здоровье</style> на <style=cIsHealing>8%</style> <style=cStack>(+8% за каждый)</style>. Даёт <style=cIsHealing>+0.5 к базовой регенерации</style> <style=cStack>(+0.5 за каждый)</style>. Вы получаете на <style=cIsHealing>30%</style> меньше <style=cIsDamage>урона от кровотечения</style> <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Пустота там, где раньше что-то было. Раны затягиваются вокруг неё быстрее, словно она их жаждет.",
            },
            new ItemSpec
            {
                Id = ZId.Bubble, Key = "BUBBLE", IconFile = "bubble.png", ModelFile = "bubble.zam",
                Tier = ItemTier.Tier2, Rad = -2, ColorHex = "#4fd1a5", Tags = new[] { "Healing", "Utility" },
                Fx = new Eff[0],
                NameEn = "Bubble",
                PickupEn = "Below 50% HP: barrier of 12% max HP (once per 15s). Radiation resistance 2.",
                DescEn = "Falling below <style=cIsHealth>50% health</style> grants a <style=cIsHealing>temporary barrier</style> for <style=cIsHealing>12%</style> of maximum health <style=cStack>(+12% per stack)</style>. Recharges after 15 seconds.\n\n" + "<style=cIsHealing>Radiation resistance 2</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "A film as thin as soap, and as stubborn as a pressure vessel. When it bursts, the stalker is usually already somewhere else.",
                NameRu = "Пузырь",
                PickupRu = "Здоровье ниже 50%: барьер 12% макс. здоровья (раз в 15 с). Защита от радиации 2.",
                DescRu = "При падении ниже <style=cIsHealth>50% здоровья</style> даёт <style=cIsHealing>временный барьер</style> на <style=cIsHealing>12%</style> максимального здоровья <style=cStack>(+12% за каждый)</style>. Перезарядка 15 с.\n\n" + "<style=cIsHealing>Сопротивление радиации 2</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Плёнка тонкая, как мыльная, и упрямая, как сосуд под давлением. Когда она лопается, сталкер обычно уже в другом месте.",
            },
            new ItemSpec
            {
                Id = ZId.Frost, Key = "FROST", IconFile = "frost.png", ModelFile = "frost.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#7fd4ff", Tags = new[] { "Healing", "Utility" },
                Fx = new Eff[0],
                NameEn = "Frost",
                PickupEn = "+12% healing received, +5 armor. On hit: 15% chance to chill the enemy for 3s.",
                DescEn = "Receive <style=cIsHealing>12%</style> more <style=cIsHealing>healing</style> <style=cStack>(+12% per stack)</style>. Gain <style=cIsHealing>5 armor</style> <style=cStack>(+5 per stack)</style>. <style=cIsDamage>15%</style> <style=cStack>(+15% per stack)</style> chance on hit to <style=cIsUtility>chill</style> the enemy, slowing it for 3 seconds.",
                LoreEn = "Crystals grow on its icy crust while you watch. Hold it long enough and your own pulse starts to feel slow.",
                NameRu = "Мороз",
                PickupRu = "+12% получаемого лечения, +5 брони. При попадании: 15% шанс охладить врага на 3 с.",
                DescRu = "Вы получаете на <style=cIsHealing>12%</style> больше <style=cIsHealing>лечения</style> <style=cStack>(+12% за каждый)</style>. Даёт <style=cIsHealing>5 брони</style> <style=cStack>(+5 за каждый)</style>. Шанс <style=cIsDamage>15%</style> <style=cStack>(+15% за каждый)</style> при попадании <style=cIsUtility>охладить</style> врага, замедлив его на 3 с.",
                LoreRu = "Кристаллы растут на ледяной корке прямо на глазах. Подержи его подольше, и собственный пульс покажется медленным.",
            },
            new ItemSpec
            {
                Id = ZId.Static, Key = "STATIC", IconFile = "static.png", ModelFile = "static.zam",
                Tier = ItemTier.Tier2, Rad = 2, ColorHex = "#b48cff", Tags = new[] { "Damage", "Utility" },
                Fx = new Eff[0],
                NameEn = "Static",
                PickupEn = "+10 armor. When hit: 25% chance to strike the attacker with lightning (150% dmg, once per 1.5s). Radiation +2.",
                DescEn = "Gain <style=cIsHealing>10 armor</style> <style=cStack>(+10 per stack)</style>. When struck by an enemy, <style=cIsDamage>25%</style> <style=cStack>(+25% per stack)</style> chance to discharge <style=cIsDamage>lightning</style> back at the attacker for <style=cIsDamage>150% damage</style>. Cooldown 1.5 seconds.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Every hair on your arm leans toward it. When something hostile comes close, the air tastes of metal.",
                NameRu = "Статик",
                PickupRu = "+10 брони. Когда бьют вас: 25% шанс ударить напавшего молнией (150% урона, раз в 1.5 с). Радиация +2.",
                DescRu = "Даёт <style=cIsHealing>10 брони</style> <style=cStack>(+10 за каждый)</style>. Когда враг попадает по вам, шанс <style=cIsDamage>25%</style> <style=cStack>(+25% за каждый)</style> ответить <style=cIsDamage>молнией</style> на <style=cIsDamage>150% урона</style>. Перезарядка 1.5 с.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Каждый волосок на руке тянется к нему. Когда рядом появляется враг, воздух отдаёт металлом.",
            },
            new ItemSpec
            {
                Id = ZId.Heart, Key = "HEART", IconFile = "heart.png", ModelFile = "heart.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#ff4d6a", Tags = new[] { "Healing" },
                Fx = new Eff[0],
                NameEn = "Heart",
                PickupEn = "+0.8 HP/s regen, +12% healing received. Every 6s: heal 2.5% max HP. Radiation +1.",
                DescEn = "Gain <style=cIsHealing>+0.8 base health regeneration</style> <style=cStack>(+0.8 per stack)</style>. Receive <style=cIsHealing>12%</style> more <style=cIsHealing>healing</style> <style=cStack>(+12% per stack)</style>. Every 6 seconds <style=cIsHealing>heal for 2.5%</style> of maximum health <style=cStack>(+2.5% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It beats out of time with yours, then slowly falls into step.",
                NameRu = "Сердце",
                PickupRu = "+0.8 ХП/с регенерации, +12% получаемого лечения. Каждые 6 с: лечит на 2.5% макс. здоровья. Радиация +1.",
                DescRu = "Даёт <style=cIsHealing>+0.8 к базовой регенерации</style> <style=cStack>(+0.8 за каждый)</style>. Вы получаете на <style=cIsHealing>12%</style> больше <style=cIsHealing>лечения</style> <style=cStack>(+12% за каждый)</style>. Каждые 6 с <style=cIsHealing>лечит на 2.5%</style> максимального здоровья <style=cStack>(+2.5% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Оно бьётся невпопад с вашим, а потом постепенно подстраивается.",
            },
            new ItemSpec
            {
                Id = ZId.Sun, Key = "SUN", IconFile = "sun.png", ModelFile = "sun.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#ffb627", Tags = new[] { "Healing" },
                Fx = new Eff[0],
                NameEn = "Sun",
                PickupEn = "+10% max HP, +1 HP/s regen (+2 more after 5s unhurt).",
                DescEn = "Increase <style=cIsHealing>maximum health</style> by <style=cIsHealing>10%</style> <style=cStack>(+10% per stack)</style>. Gain <style=cIsHealing>+1 base health regeneration</style> <style=cStack>(+1 per stack)</style>, increased by <style=cIsHealing>+2</style> <style=cStack>(+2 per stack)</style> while you have taken no damage for 5 seconds.",
                LoreEn = "A small, patient dawn. It does not care about the Emission, only that you are still alive.",
                NameRu = "Солнце",
                PickupRu = "+10% макс. здоровья, +1 ХП/с регенерации (ещё +2, если 5 с нет урона).",
                DescRu = "Увеличивает <style=cIsHealing>максимальное здоровье</style> на <style=cIsHealing>10%</style> <style=cStack>(+10% за каждый)</style>. Даёт <style=cIsHealing>+1 к базовой регенерации</style> <style=cStack>(+1 за каждый)</style>, а если 5 с вы не получали урон, ещё <style=cIsHealing>+2</style> <style=cStack>(+2 за каждый)</style>.",
                LoreRu = "Маленький терпеливый рассвет. Ему нет дела до Выброса, лишь бы вы остались живы.",
            },
            new ItemSpec
            {
                Id = ZId.WeirdFlower, Key = "WEIRD_FLOWER", IconFile = "weird_flower.png", ModelFile = "weird_flower.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#e86fd0", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.StageCloak, 0, 6, 0, 0, 0),
                    new Eff(EffectKind.LowCloak, 0, 0.5f, 5, 30, 0),
                    new Eff(EffectKind.Move, 1, 0.10f, 0, 0, 0),
                    new Eff(EffectKind.Regen, 1, 2, 0, 0, 0),
                },
                NameEn = "Weird Flower",
                PickupEn = "Stage start: invisible for 6s. Below 50% HP: invisible for 5s (once per 30s). Unhurt for 5s: +10% move speed, +2 HP/s regen.",
                DescEn = "Start every stage invisible for 6 seconds <style=cStack>(+6 s per stack)</style>. Falling below <style=cIsHealth>50%</style> health: turn invisible for 5 seconds (once every 30 seconds). While you take no damage: <style=cIsUtility>+10% movement speed</style> <style=cStack>(+10% per stack)</style>, <style=cIsHealing>+2 base health regeneration</style> <style=cStack>(+2 per stack)</style>.",
                LoreEn = "After a night beside it, beasts walk past you as if you were a stone.",
                NameRu = "Странный цветок",
                PickupRu = "Начало уровня: невидимость 6 с. Здоровье ниже 50%: невидимость 5 с (раз в 30 с). Без урона 5 с: +10% скорости бега, +2 ХП/с регенерации.",
                DescRu = "Каждый уровень вы начинаете невидимым на 6 сек <style=cStack>(+6 сек. за каждый)</style>. Когда здоровье падает ниже <style=cIsHealth>50%</style>: невидимость на 5 сек. (раз в 30 сек.). Пока вы не получаете урон: <style=cIsUtility>+10% скорости передвижения</style> <style=cStack>(+10% за каждый)</style>, <style=cIsHealing>+2 к базовой регенерации</style> <style=cStack>(+2 за каждый)</style>.",
                LoreRu = "После ночи рядом с ним твари проходят мимо, будто вы камень.",
            },
            new ItemSpec
            {
                Id = ZId.WeirdPot, Key = "WEIRD_POT", IconFile = "weird_pot.png", ModelFile = "weird_pot.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#a8795a", Tags = new[] { "Healing" },
                Fx = new Eff[]
                {
                    new Eff(EffectKind.KillHeal, 0, 0.04f, 0, 0, 0),
                    new Eff(EffectKind.KillBarrier, 0, 0.04f, 0, 0, 0),
                    new Eff(EffectKind.Hp, 0, 0.15f, 0, 0, 0),
                },
                NameEn = "Weird Pot",
                PickupEn = "Kills heal 4% max HP. Kills give a barrier of 4% max HP. +15% max HP.",
                DescEn = "Heal for <style=cIsHealing>4%</style> of your maximum health on kill <style=cStack>(+4% per stack)</style>. Gain a barrier worth <style=cIsHealing>4%</style> of your maximum health on kill <style=cStack>(+4% per stack)</style>. <style=cIsHealing>+15% maximum health</style> <style=cStack>(+15% per stack)</style>.",
                LoreEn = "You are never hungry. You are also never quite sure what you just ate.",
                NameRu = "Странный горшок",
                PickupRu = "Убийство лечит на 4% макс. здоровья. Убийство даёт барьер 4% макс. здоровья. +15% макс. здоровья.",
                DescRu = "За каждое убийство вы лечитесь на <style=cIsHealing>4%</style> максимального здоровья <style=cStack>(+4% за каждый)</style>. За каждое убийство вы получаете барьер в <style=cIsHealing>4%</style> максимального здоровья <style=cStack>(+4% за каждый)</style>. <style=cIsHealing>+15% максимального здоровья</style> <style=cStack>(+15% за каждый)</style>.",
                LoreRu = "Вы больше не чувствуете голода. И не уверены, что именно только что съели.",
            },
            new ItemSpec
            {
                Id = ZId.WeirdBolt, Key = "WEIRD_BOLT", IconFile = "weird_bolt.png", ModelFile = "weird_bolt.zam",
                Tier = ItemTier.Boss, Rad = 0, ColorHex = "#5ec8ff", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.StageBarrier, 0, 0.5f, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 0.5f, 0, 0, 3),
                    new Eff(EffectKind.PulseBlast, 0, 8, 2.5f, 13, 0),
                    new Eff(EffectKind.PulsePull, 0, 8, 13, -12, 0),
                },
                NameEn = "Weird Bolt",
                PickupEn = "Stage start: barrier of 50% max HP. -50% fall and environmental damage taken. Every 8s: damages nearby enemies (250% dmg, 13 m). Every 8s: throws enemies within 13 m away.",
                DescEn = "Start every stage with a barrier worth <style=cIsHealing>50%</style> of your maximum health <style=cStack>(+50% per stack)</style>. Take <style=cIsHealing>50%</style> less environmental and fall damage <style=cStack>(increases hyperbolically)</style>. Every 8 seconds, damage all enemies within 13 m for <style=cIsDamage>250% damage</style> <style=cStack>(+250% per stack)</style>. Every 8 seconds, push enemies within 13 m away from you.",
                LoreEn = "It drinks the storm before the storm arrives.",
                NameRu = "Странный болт",
                PickupRu = "Начало уровня: барьер 50% макс. здоровья. -50% урона от падений и среды. Каждые 8 с: урон врагам рядом (250% урона, 13 м). Каждые 8 с: отбрасывает врагов в 13 м.",
                DescRu = "В начале каждого уровня вы получаете барьер в <style=cIsHealing>50%</style> максимального здоровья <style=cStack>(+50% за каждый)</style>. Вы получаете на <style=cIsHealing>50%</style> меньше урона от окружающей среды и падения <style=cStack>(растёт гиперболически)</style>. Каждые 8 сек. наносит всем врагам в радиусе 13 м <style=cIsDamage>250% урона</style> <style=cStack>(+250% за каждый)</style>. Каждые 8 сек. отбрасывает врагов в радиусе 13 м от вас.",
                LoreRu = "Он выпивает бурю раньше, чем она придёт.",
            },
            new ItemSpec
            {
                Id = ZId.Thunderberry, Key = "THUNDERBERRY", IconFile = "thunderberry.png", ModelFile = "thunderberry.zam",
                Tier = ItemTier.Tier3, Rad = 4, ColorHex = "#6f7bff", Tags = new[] { "Utility", "Damage" },
                Fx = new Eff[0],
                NameEn = "Thunderberry",
                PickupEn = "+25% move speed. Sprinting: lightning every 2s at the nearest enemy (250% dmg). Radiation +4.",
                DescEn = "Increase <style=cIsUtility>movement speed</style> by <style=cIsUtility>25%</style> <style=cStack>(+25% per stack)</style>. While <style=cIsUtility>sprinting</style>, every 2 seconds a <style=cIsDamage>lightning bolt</style> strikes the nearest enemy within 28m for <style=cIsDamage>250% damage</style>, chaining 3 times.\n\n" + "<style=cDeath>Radiation +4</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "The strongest wind in the Zone lives inside this berry. Run, and it runs with you.",
                NameRu = "Громоягода",
                PickupRu = "+25% скорости бега. В беге: каждые 2 с молния по ближайшему врагу (250% урона). Радиация +4.",
                DescRu = "Увеличивает <style=cIsUtility>скорость передвижения</style> на <style=cIsUtility>25%</style> <style=cStack>(+25% за каждый)</style>. Во время <style=cIsUtility>бега</style> каждые 2 с <style=cIsDamage>молния</style> бьёт ближайшего врага в радиусе 28 м на <style=cIsDamage>250% урона</style> и перескакивает ещё 3 раза.\n\n" + "<style=cDeath>Радиация +4</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "В этой ягоде живёт самый сильный ветер Зоны. Бежишь ты, бежит и он.",
            },
            new ItemSpec
            {
                Id = ZId.Compass, Key = "COMPASS", IconFile = "compass.png", ModelFile = "compass.zam",
                Tier = ItemTier.Tier3, Rad = 4, ColorHex = "#d9d9d9", Tags = new[] { "Utility" },
                Fx = new Eff[0],
                NameEn = "Compass",
                PickupEn = "+30 armor. Hits over 20% max HP deal 40% less. Radiation +4.",
                DescEn = "Gain <style=cIsHealing>30 armor</style> <style=cStack>(+30 per stack)</style>. Hits that deal more than <style=cIsHealth>20%</style> of your maximum health are reduced by <style=cIsHealing>40%</style> <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +4</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "The needle never points north. It points at whatever is about to hit you hardest, and then bends it away.",
                NameRu = "Компас",
                PickupRu = "+30 брони. Удары сильнее 20% макс. здоровья слабее на 40%. Радиация +4.",
                DescRu = "Даёт <style=cIsHealing>30 брони</style> <style=cStack>(+30 за каждый)</style>. Удары, отнимающие больше <style=cIsHealth>20%</style> максимального здоровья, ослабляются на <style=cIsHealing>40%</style> <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +4</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Стрелка никогда не указывает на север. Она указывает на то, что вот-вот ударит сильнее всего, и отводит удар.",
            },
            new ItemSpec
            {
                Id = ZId.Hypercube, Key = "HYPERCUBE", IconFile = "hypercube.png", ModelFile = "hypercube.zam",
                Tier = ItemTier.Tier3, Rad = 4, ColorHex = "#ff5a36", Tags = new[] { "Healing", "Utility" },
                Fx = new Eff[0],
                NameEn = "Hypercube",
                PickupEn = "+15% max HP. Immune to burning and bleeding. Radiation +4.",
                DescEn = "Increase <style=cIsHealing>maximum health</style> by <style=cIsHealing>15%</style> <style=cStack>(+15% per stack)</style>. <style=cIsHealing>Immune</style> to <style=cIsDamage>burn</style> and <style=cIsDamage>bleed</style> damage.\n\n" + "<style=cDeath>Radiation +4</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Count its corners twice and you will get different numbers. Fire and blood find nothing to hold on to.",
                NameRu = "Гиперкуб",
                PickupRu = "+15% макс. здоровья. Иммунитет к горению и кровотечению. Радиация +4.",
                DescRu = "Увеличивает <style=cIsHealing>максимальное здоровье</style> на <style=cIsHealing>15%</style> <style=cStack>(+15% за каждый)</style>. <style=cIsHealing>Иммунитет</style> к урону от <style=cIsDamage>горения</style> и <style=cIsDamage>кровотечения</style>.\n\n" + "<style=cDeath>Радиация +4</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Сосчитай его углы дважды, и числа не совпадут. Огню и крови не за что зацепиться.",
            },
            new ItemSpec
            {
                Id = ZId.LiquidRock, Key = "LIQUID_ROCK", IconFile = "liquid_rock.png", ModelFile = "liquid_rock.zam",
                Tier = ItemTier.Tier3, Rad = -4, ColorHex = "#3dffb0", Tags = new[] { "Healing", "Utility" },
                Fx = new Eff[0],
                NameEn = "Liquid Rock",
                PickupEn = "Immune to poison. Spare radiation resistance gives +0.4 HP/s regen per point (max 6 points). Radiation resistance 4.",
                DescEn = "<style=cIsHealing>Immune</style> to <style=cIsDamage>poison</style> and <style=cIsDamage>blight</style> damage. Resistance exceeding your total radiation is converted into <style=cIsHealing>+0.4 base health regeneration</style> per point (max 6 points).\n\n" + "<style=cIsHealing>Radiation resistance 4</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "Stone that forgot to be solid. Everything harmful slides off it, including, at times, you.",
                NameRu = "Жидкий камень",
                PickupRu = "Иммунитет к яду. Избыток защиты от радиации даёт +0.4 ХП/с регенерации за очко (макс. 6 очков). Защита от радиации 4.",
                DescRu = "<style=cIsHealing>Иммунитет</style> к урону от <style=cIsDamage>яда</style> и <style=cIsDamage>порчи</style>. Сопротивление сверх вашей общей радиации превращается в <style=cIsHealing>+0.4 к базовой регенерации</style> за каждое очко (максимум 6 очков).\n\n" + "<style=cIsHealing>Сопротивление радиации 4</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Камень, забывший быть твёрдым. Всё вредное скользит по нему, иногда и вы.",
            },
            new ItemSpec
            {
                Id = ZId.Bubblegum, Key = "BUBBLEGUM", IconFile = "bubblegum.png", ModelFile = "bubblegum.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#ff8fc7", Tags = new[] { "Utility" },
                Fx = new Eff[0],
                NameEn = "Bubblegum",
                PickupEn = "+45 armor, -45% bleed damage taken, -12% move speed. Attackers are stuck and slowed for 2s.",
                DescEn = "Gain <style=cIsHealing>45 armor</style> <style=cStack>(+45 per stack)</style>. Take <style=cIsHealing>45%</style> less <style=cIsDamage>bleed damage</style> <style=cStack>(increases hyperbolically)</style>. Reduce <style=cIsUtility>movement speed</style> by <style=cDeath>12%</style> <style=cStack>(+12% per stack)</style>. Enemies that hit you are <style=cIsUtility>stuck and slowed</style> for 2 seconds.",
                LoreEn = "Chewed by something far larger than you. It remembers, and it wants everyone else to remember too.",
                NameRu = "Жвачка",
                PickupRu = "+45 брони, -45% урона от кровотечения, -12% скорости бега. Напавшие прилипают и замедляются на 2 с.",
                DescRu = "Даёт <style=cIsHealing>45 брони</style> <style=cStack>(+45 за каждый)</style>. Вы получаете на <style=cIsHealing>45%</style> меньше <style=cIsDamage>урона от кровотечения</style> <style=cStack>(растёт гиперболически)</style>. Снижает <style=cIsUtility>скорость передвижения</style> на <style=cDeath>12%</style> <style=cStack>(+12% за каждый)</style>. Враги, ударившие вас, <style=cIsUtility>прилипают и замедляются</style> на 2 с.",
                LoreRu = "Её жевало существо куда больше вас. Оно помнит и хочет, чтобы помнили и остальные.",
            },
            new ItemSpec
            {
                Id = ZId.Firebird, Key = "FIREBIRD", IconFile = "firebird.png", ModelFile = "firebird.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#ff6a1a", Tags = new[] { "Healing", "Damage" },
                Fx = new Eff[0],
                NameEn = "Firebird",
                PickupEn = "+25% healing received, +1.4 HP/s regen. On hit: 15% chance to ignite for 4s. Killing a burning enemy heals 4% max HP.",
                DescEn = "Receive <style=cIsHealing>25%</style> more <style=cIsHealing>healing</style> <style=cStack>(+25% per stack)</style>. Gain <style=cIsHealing>+1.4 base health regeneration</style> <style=cStack>(+1.4 per stack)</style>. <style=cIsDamage>15%</style> <style=cStack>(+15% per stack)</style> chance on hit to <style=cIsDamage>ignite</style> for 4 seconds. Killing a burning enemy <style=cIsHealing>heals</style> you for <style=cIsHealing>4%</style> of maximum health.",
                LoreEn = "Its feathers are not on fire. Fire is simply the shape this bird takes when it is happy.",
                NameRu = "Жар-птица",
                PickupRu = "+25% получаемого лечения, +1.4 ХП/с регенерации. При попадании: 15% шанс поджечь на 4 с. Убийство горящего врага лечит на 4% макс. здоровья.",
                DescRu = "Вы получаете на <style=cIsHealing>25%</style> больше <style=cIsHealing>лечения</style> <style=cStack>(+25% за каждый)</style>. Даёт <style=cIsHealing>+1.4 к базовой регенерации</style> <style=cStack>(+1.4 за каждый)</style>. Шанс <style=cIsDamage>15%</style> <style=cStack>(+15% за каждый)</style> при попадании <style=cIsDamage>поджечь</style> цель на 4 с. Убийство горящего врага <style=cIsHealing>лечит</style> вас на <style=cIsHealing>4%</style> максимального здоровья.",
                LoreRu = "Перья не горят. Огонь для неё просто форма, которую она принимает от радости.",
            },
            new ItemSpec
            {
                Id = ZId.BlackHole, Key = "BLACK_HOLE", IconFile = "black_hole.png", ModelFile = "black_hole.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#8a4dff", Tags = new[] { "Utility" },
                Fx = new Eff[0],
                NameEn = "Black Hole",
                PickupEn = "+25 armor, +10% attack speed. Every 10s: pulls in enemies within 22 m and slows them.",
                DescEn = "Gain <style=cIsHealing>25 armor</style> <style=cStack>(+25 per stack)</style> and <style=cIsDamage>10% attack speed</style> <style=cStack>(+10% per stack)</style>. Every 10 seconds <style=cStack>(-1 second per stack, minimum 4)</style> a <style=cIsUtility>gravity pulse</style> drags enemies within 22m toward you and slows them for 1.5 seconds.",
                LoreEn = "Small enough to hold in one hand. Heavy enough that the ground leans toward it.",
                NameRu = "Чёрная дыра",
                PickupRu = "+25 брони, +10% скорости атаки. Каждые 10 с: притягивает врагов в 22 м и замедляет их.",
                DescRu = "Даёт <style=cIsHealing>25 брони</style> <style=cStack>(+25 за каждый)</style> и <style=cIsDamage>10% скорости атаки</style> <style=cStack>(+10% за каждый)</style>. Каждые 10 с <style=cStack>(-1 с за каждый, минимум 4)</style> <style=cIsUtility>гравитационный импульс</style> стягивает врагов в радиусе 22 м к вам и замедляет их на 1.5 с.",
                LoreRu = "Помещается в ладони. Тяжёлая настолько, что земля клонится к ней.",
            },
            new ItemSpec
            {
                Id = ZId.WeirdWater, Key = "WEIRD_WATER", IconFile = "weird_water.png", ModelFile = "weird_water.zam",
                Tier = ItemTier.Lunar, Rad = -3, ColorHex = "#3aa7ff", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Hp, 0, 0.35f, 0, 0, 0),
                    new Eff(EffectKind.Regen, 0, 1.5f, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 0.5f, 0, 0, 2),
                    new Eff(EffectKind.Atk, 0, -0.15f, 0, 0, 0),
                    new Eff(EffectKind.Move, 0, -0.10f, 0, 0, 0),
                },
                NameEn = "Weird Water",
                PickupEn = "+35% max HP, +1.5 HP/s regen. -50% poison damage taken. -15% attack speed, -10% move speed. Radiation resistance 3.",
                DescEn = "<style=cIsHealing>+35% maximum health</style> <style=cStack>(+35% per stack)</style>, <style=cIsHealing>+1.5 base health regeneration</style> <style=cStack>(+1.5 per stack)</style>. Take <style=cIsHealing>50%</style> less poison and acid damage <style=cStack>(increases hyperbolically)</style>. <style=cDeath>-15% attack speed</style> <style=cStack>(-15% per stack)</style>, <style=cDeath>-10% movement speed</style> <style=cStack>(-10% per stack)</style>.\n\n" + "<style=cIsHealing>Radiation resistance 3</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "You cannot drink it. It simply decides, once in a while, that you have had enough.",
                NameRu = "Странная вода",
                PickupRu = "+35% макс. здоровья, +1.5 ХП/с регенерации. -50% урона от яда. -15% скорости атаки, -10% скорости бега. Защита от радиации 3.",
                DescRu = "<style=cIsHealing>+35% максимального здоровья</style> <style=cStack>(+35% за каждый)</style>, <style=cIsHealing>+1.5 к базовой регенерации</style> <style=cStack>(+1.5 за каждый)</style>. Вы получаете на <style=cIsHealing>50%</style> меньше урона от яда и кислоты <style=cStack>(растёт гиперболически)</style>. <style=cDeath>-15% скорости атаки</style> <style=cStack>(-15% за каждый)</style>, <style=cDeath>-10% скорости передвижения</style> <style=cStack>(-10% за каждый)</style>.\n\n" + "<style=cIsHealing>Сопротивление радиации 3</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Её нельзя выпить. Она просто время от времени решает, что с вас хватит.",
            },
            new ItemSpec
            {
                Id = ZId.WeirdNut, Key = "WEIRD_NUT", IconFile = "weird_nut.png", ModelFile = "weird_nut.zam",
                Tier = ItemTier.Lunar, Rad = 0, ColorHex = "#b0b86a", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.Armor, 0, 35, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 1.0f, 0, 0, 1),
                    new Eff(EffectKind.HealAmp, 0, -0.5f, 0, 0, 0),
                    new Eff(EffectKind.Dmg, 2, 0.15f, 0, 0, 0),
                },
                NameEn = "Weird Nut",
                PickupEn = "+35 armor. Immune to bleeding. -50% healing received. Below 50% HP: +15% damage.",
                DescEn = "<style=cIsHealing>+35 armor</style> <style=cStack>(+35 per stack)</style>. Immune to bleeding. Healing received is reduced by <style=cDeath>50%</style> <style=cStack>(increases hyperbolically)</style>. While below 50% health: <style=cIsDamage>+15% damage</style> <style=cStack>(+15% per stack)</style>.",
                LoreEn = "It seals every wound shut. The trouble is that it seals shut the medicine too.",
                NameRu = "Странная гайка",
                PickupRu = "+35 брони. Иммунитет к кровотечению. -50% получаемого лечения. Здоровье ниже 50%: +15% урона.",
                DescRu = "<style=cIsHealing>+35 брони</style> <style=cStack>(+35 за каждый)</style>. Иммунитет к кровотечению. Получаемое лечение ослаблено на <style=cDeath>50%</style> <style=cStack>(растёт гиперболически)</style>. Пока здоровья меньше 50%: <style=cIsDamage>+15% урона</style> <style=cStack>(+15% за каждый)</style>.",
                LoreRu = "Она запечатывает любую рану. Беда в том, что заодно запечатывает и лекарство.",
            },
            new ItemSpec
            {
                Id = ZId.EyeOfStorm, Key = "EYE_OF_STORM", IconFile = "eye_of_storm.png", ModelFile = "eye_of_storm.zam",
                Tier = ItemTier.Lunar, Rad = 0, ColorHex = "#9be7ff", Tags = new[] { "Utility" },
                Fx = new Eff[0],
                NameEn = "Eye of the Storm",
                PickupEn = "+20% move speed, +10% jump height. Immune to burning and poison. -15% max HP.",
                DescEn = "Increase <style=cIsUtility>movement speed</style> by <style=cIsUtility>20%</style> <style=cStack>(+20% per stack)</style> and <style=cIsUtility>jump height</style> by <style=cIsUtility>10%</style> <style=cStack>(+10% per stack)</style>. <style=cIsHealing>Immune</style> to <style=cIsDamage>burn</style>, <style=cIsDamage>poison</style> and <style=cIsDamage>blight</style> damage. <style=cDeath>Reduce maximum health by 15%</style> <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "Everything around it howls. Inside, it is perfectly still, and so thin that you can see through yourself.",
                NameRu = "Глаз бури",
                PickupRu = "+20% скорости бега, +10% высоты прыжка. Иммунитет к горению и яду. -15% макс. здоровья.",
                DescRu = "Увеличивает <style=cIsUtility>скорость передвижения</style> на <style=cIsUtility>20%</style> <style=cStack>(+20% за каждый)</style> и <style=cIsUtility>высоту прыжка</style> на <style=cIsUtility>10%</style> <style=cStack>(+10% за каждый)</style>. <style=cIsHealing>Иммунитет</style> к урону от <style=cIsDamage>горения</style>, <style=cIsDamage>яда</style> и <style=cIsDamage>порчи</style>. <style=cDeath>Снижает максимальное здоровье на 15%</style> <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "Вокруг всё воет. Внутри абсолютная тишина, и ты так тонок, что видишь сквозь себя.",
            },
            new ItemSpec
            {
                Id = ZId.HeartOfChornobyl, Key = "HEART_OF_CHORNOBYL", IconFile = "heart_of_chornobyl.png", ModelFile = "heart_of_chornobyl.zam",
                Tier = ItemTier.Lunar, Rad = 0, ColorHex = "#8cff3a", Tags = new[] { "Damage" },
                Fx = new Eff[0],
                NameEn = "Heart of Chornobyl",
                PickupEn = "Net radiation x2 (+1 per stack). +3% damage per radiation point (max +150%).",
                DescEn = "<style=cDeath>Amplifies your radiation</style>: net radiation is multiplied by <style=cDeath>2</style> <style=cStack>(+1 per stack)</style>. Gain <style=cIsDamage>3% damage</style> per point of net radiation (max 150%).",
                LoreEn = "It does not give power. It simply stops hiding what the Zone has already done to you.",
                NameRu = "Сердце Чернобыля",
                PickupRu = "Итоговая радиация x2 (+1 за каждый). +3% урона за очко радиации (макс. +150%).",
                DescRu = "<style=cDeath>Усиливает вашу радиацию</style>: итоговая радиация умножается на <style=cDeath>2</style> <style=cStack>(+1 за каждый)</style>. Даёт <style=cIsDamage>3% урона</style> за каждое очко итоговой радиации (максимум 150%).",
                LoreRu = "Оно не даёт силу. Оно лишь перестаёт скрывать то, что Зона уже с вами сделала.",
            },
            new ItemSpec
            {
                Id = ZId.Mica, Key = "MICA", IconFile = "mica.png", ModelFile = "mica.zam",
                Tier = ItemTier.Tier1, Rad = -1, ColorHex = "#c6f29d", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Regen, 1, 0.6f, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 0.25f, 0, 0, 2),
                },
                NameEn = "Mica",
                PickupEn = "Unhurt for 5s: +0.6 HP/s regen. -25% poison damage taken. Radiation resistance 1.",
                DescEn = "While you take no damage: <style=cIsHealing>+0.6 base health regeneration</style> <style=cStack>(+0.6 per stack)</style>. Take <style=cIsHealing>25%</style> less poison and acid damage <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cIsHealing>Radiation resistance 1</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "Pale flakes that swallow the glow of the Zone. Stalkers sew them into their collars.",
                NameRu = "Слюда",
                PickupRu = "Без урона 5 с: +0.6 ХП/с регенерации. -25% урона от яда. Защита от радиации 1.",
                DescRu = "Пока вы не получаете урон: <style=cIsHealing>+0.6 к базовой регенерации</style> <style=cStack>(+0.6 за каждый)</style>. Вы получаете на <style=cIsHealing>25%</style> меньше урона от яда и кислоты <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cIsHealing>Сопротивление радиации 1</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Бледные чешуйки, впитывающие свечение Зоны. Сталкеры вшивают их в воротники.",
            },
            new ItemSpec
            {
                Id = ZId.Slug, Key = "SLUG", IconFile = "slug.png", ModelFile = "slug.zam",
                Tier = ItemTier.Tier1, Rad = -1, ColorHex = "#f2af6f", Tags = new[] { "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.RetDebuff, 0, 0.25f, 2, 0, 0),
                },
                NameEn = "Slug",
                PickupEn = "When hit: 25% chance to slow the attacker for 2s. Radiation resistance 1.",
                DescEn = "When hit: <style=cIsUtility>25%</style> chance to slow the attacker for 2 seconds <style=cStack>(+25% chance per stack)</style>.\n\n" + "<style=cIsHealing>Radiation resistance 1</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "Slow, wet and oddly loyal. Whatever touches it gets stuck in the slime.",
                NameRu = "Слизняк",
                PickupRu = "Когда бьют вас: 25% шанс замедлить напавшего на 2 с. Защита от радиации 1.",
                DescRu = "При получении удара: шанс <style=cIsUtility>25%</style> замедлить напавшего на 2 сек <style=cStack>(+25% шанса за каждый)</style>.\n\n" + "<style=cIsHealing>Сопротивление радиации 1</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Медленный, мокрый и странно преданный. Всё, что его коснётся, увязает в слизи.",
            },
            new ItemSpec
            {
                Id = ZId.Thorn, Key = "THORN", IconFile = "thorn.png", ModelFile = "thorn.zam",
                Tier = ItemTier.Tier1, Rad = -1, ColorHex = "#f2ab63", Tags = new[] { "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.RetDebuff, 0, 0.3f, 3, 4, 0),
                },
                NameEn = "Thorn",
                PickupEn = "When hit: 30% chance to make the attacker bleed for 3s. Radiation resistance 1.",
                DescEn = "When hit: <style=cIsUtility>30%</style> chance to make the attacker bleed for 3 seconds <style=cStack>(+30% chance per stack)</style>.\n\n" + "<style=cIsHealing>Radiation resistance 1</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "A thorn that grew in an acid pool and kept its sting after it was picked.",
                NameRu = "Колючка",
                PickupRu = "Когда бьют вас: 30% шанс вызвать у напавшего кровотечение на 3 с. Защита от радиации 1.",
                DescRu = "При получении удара: шанс <style=cIsUtility>30%</style> вызвать у напавшего кровотечение на 3 сек <style=cStack>(+30% шанса за каждый)</style>.\n\n" + "<style=cIsHealing>Сопротивление радиации 1</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Колючка, выросшая в кислотной луже и не утратившая жала.",
            },
            new ItemSpec
            {
                Id = ZId.Crust, Key = "CRUST", IconFile = "crust.png", ModelFile = "crust.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#eff24d", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Armor, 0, 6, 0, 0, 0),
                    new Eff(EffectKind.DrBig, 0, 0.12f, 0.25f, 0, 0),
                },
                NameEn = "Crust",
                PickupEn = "+6 armor. Hits over 25% max HP deal 12% less.",
                DescEn = "<style=cIsHealing>+6 armor</style> <style=cStack>(+6 per stack)</style>. Hits that deal more than <style=cIsHealing>25%</style> of your maximum health are reduced by <style=cIsHealing>12%</style> <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "A hard shell around nothing at all. It does not break, it only dents.",
                NameRu = "Скорлупа",
                PickupRu = "+6 брони. Удары сильнее 25% макс. здоровья слабее на 12%.",
                DescRu = "<style=cIsHealing>+6 брони</style> <style=cStack>(+6 за каждый)</style>. Удары, наносящие больше <style=cIsHealing>25%</style> вашего максимального здоровья, ослабляются на <style=cIsHealing>12%</style> <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "Твёрдая скорлупа вокруг пустоты. Она не ломается, лишь прогибается.",
            },
            new ItemSpec
            {
                Id = ZId.Slime, Key = "SLIME", IconFile = "slime.png", ModelFile = "slime.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#6ab5f2", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.HealAmp, 0, 0.12f, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 0.25f, 0, 0, 3),
                    new Eff(EffectKind.RadPurge, 0, 10, 2, 0, 0),
                },
                NameEn = "Slime",
                PickupEn = "+12% healing received. -25% fall and environmental damage taken. Every 10s: washes out 2 radiation.",
                DescEn = "Healing received is increased by <style=cIsHealing>12%</style> <style=cStack>(+12% per stack)</style>. Take <style=cIsHealing>25%</style> less environmental and fall damage <style=cStack>(increases hyperbolically)</style>. Every 10 seconds, wash <style=cIsHealing>2</style> points of radiation dose out of your body <style=cStack>(+2 per stack)</style>.",
                LoreEn = "Warm, pulsing slime that clings to wounds and pulls out whatever the Zone left in you.",
                NameRu = "Слизь",
                PickupRu = "+12% получаемого лечения. -25% урона от падений и среды. Каждые 10 с: вымывает 2 радиации.",
                DescRu = "Получаемое лечение усилено на <style=cIsHealing>12%</style> <style=cStack>(+12% за каждый)</style>. Вы получаете на <style=cIsHealing>25%</style> меньше урона от окружающей среды и падения <style=cStack>(растёт гиперболически)</style>. Каждые 10 сек. вымывает из тела <style=cIsHealing>2</style> очков дозы облучения <style=cStack>(+2 за каждый)</style>.",
                LoreRu = "Тёплая пульсирующая слизь. Она липнет к ранам и вытягивает всё, что оставила в вас Зона.",
            },
            new ItemSpec
            {
                Id = ZId.Pellicle, Key = "PELLICLE", IconFile = "pellicle.png", ModelFile = "pellicle.zam",
                Tier = ItemTier.Tier3, Rad = -2, ColorHex = "#aaf27a", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.StageBarrier, 0, 0.25f, 0, 0, 0),
                    new Eff(EffectKind.HurtBarrier, 0, 0.08f, 5, 0, 0),
                },
                NameEn = "Pellicle",
                PickupEn = "Stage start: barrier of 25% max HP. When hit: barrier of 8% max HP (once per 5s). Radiation resistance 2.",
                DescEn = "Start every stage with a barrier worth <style=cIsHealing>25%</style> of your maximum health <style=cStack>(+25% per stack)</style>. When hit, gain a barrier worth <style=cIsHealing>8%</style> of your maximum health (at most once every 5 seconds) <style=cStack>(+8% per stack)</style>.\n\n" + "<style=cIsHealing>Radiation resistance 2</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "A film thinner than a breath. Stalkers swear it has never once torn.",
                NameRu = "Плёнка",
                PickupRu = "Начало уровня: барьер 25% макс. здоровья. Когда бьют вас: барьер 8% макс. здоровья (раз в 5 с). Защита от радиации 2.",
                DescRu = "В начале каждого уровня вы получаете барьер в <style=cIsHealing>25%</style> максимального здоровья <style=cStack>(+25% за каждый)</style>. При получении удара вы получаете барьер в <style=cIsHealing>8%</style> максимального здоровья (не чаще раза в 5 сек.) <style=cStack>(+8% за каждый)</style>.\n\n" + "<style=cIsHealing>Сопротивление радиации 2</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Плёнка тоньше дыхания. Сталкеры клянутся, что она ни разу не порвалась.",
            },
            new ItemSpec
            {
                Id = ZId.TouristsBreakfast, Key = "TOURISTS_BREAKFAST", IconFile = "tourists_breakfast.png", ModelFile = "tourists_breakfast.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#edf260", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.KillHeal, 0, 0.025f, 0, 0, 0),
                    new Eff(EffectKind.Hp, 0, 0.08f, 0, 0, 0),
                },
                NameEn = "Tourist's Breakfast",
                PickupEn = "Kills heal 2.5% max HP. +8% max HP.",
                DescEn = "Heal for <style=cIsHealing>2.5%</style> of your maximum health on kill <style=cStack>(+2.5% per stack)</style>. <style=cIsHealing>+8% maximum health</style> <style=cStack>(+8% per stack)</style>.",
                LoreEn = "The label is gone, the tin is warm. Nobody has opened it, and nobody has gone hungry with it.",
                NameRu = "Завтрак туриста",
                PickupRu = "Убийство лечит на 2.5% макс. здоровья. +8% макс. здоровья.",
                DescRu = "За каждое убийство вы лечитесь на <style=cIsHealing>2.5%</style> максимального здоровья <style=cStack>(+2.5% за каждый)</style>. <style=cIsHealing>+8% максимального здоровья</style> <style=cStack>(+8% за каждый)</style>.",
                LoreRu = "Этикетки нет, банка тёплая. Её никто не вскрывал, и никто с ней не голодал.",
            },
            new ItemSpec
            {
                Id = ZId.Kolobok, Key = "KOLOBOK", IconFile = "kolobok.png", ModelFile = "kolobok.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#87f24c", Tags = new[] { "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dodge, 0, 0.12f, 4, 0, 0),
                    new Eff(EffectKind.Move, 0, 0.10f, 0, 0, 0),
                },
                NameEn = "Kolobok",
                PickupEn = "12% chance to dodge a hit (once per 4s). +10% move speed.",
                DescEn = "<style=cIsUtility>12%</style> chance to avoid a hit completely, at most once every 4 seconds <style=cStack>(increases hyperbolically)</style>. <style=cIsUtility>+10% movement speed</style> <style=cStack>(+10% per stack)</style>.",
                LoreEn = "A round little bun that rolled away from every grandfather and every anomaly.",
                NameRu = "Колобок",
                PickupRu = "12% шанс уклониться от удара (раз в 4 с). +10% скорости бега.",
                DescRu = "Шанс <style=cIsUtility>12%</style> полностью избежать удара, не чаще раза в 4 сек <style=cStack>(растёт гиперболически)</style> <style=cIsUtility>+10% скорости передвижения</style> <style=cStack>(+10% за каждый)</style>.",
                LoreRu = "Круглый румяный шарик, который укатился от дедушки, от бабушки и от всех аномалий.",
            },
            new ItemSpec
            {
                Id = ZId.Horn, Key = "HORN", IconFile = "horn.png", ModelFile = "horn.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f29527", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Atk, 7, 0.10f, 0, 0, 0),
                    new Eff(EffectKind.Move, 7, 0.06f, 0, 0, 0),
                },
                NameEn = "Horn",
                PickupEn = "For 3s after a hit: +10% attack speed, +6% move speed. Radiation +1.",
                DescEn = "For 3 seconds after taking damage: <style=cIsDamage>+10% attack speed</style> <style=cStack>(+10% per stack)</style>, <style=cIsUtility>+6% movement speed</style> <style=cStack>(+6% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It sounds like a horn when the wind finds it. Wounded animals run toward the sound.",
                NameRu = "Рог",
                PickupRu = "3 с после удара: +10% скорости атаки, +6% скорости бега. Радиация +1.",
                DescRu = "В течение 3 секунд после получения урона: <style=cIsDamage>+10% скорости атаки</style> <style=cStack>(+10% за каждый)</style>, <style=cIsUtility>+6% скорости передвижения</style> <style=cStack>(+6% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Он гудит, как рог, когда его находит ветер. Раненые звери бегут на этот звук.",
            },
            new ItemSpec
            {
                Id = ZId.Skipjack, Key = "SKIPJACK", IconFile = "skipjack.png", ModelFile = "skipjack.zam",
                Tier = ItemTier.Tier3, Rad = 1, ColorHex = "#9bf27a", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Jump, 0, 0.30f, 0, 0, 0),
                    new Eff(EffectKind.Jumps, 0, 1, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 1, 0, 0, 3),
                    new Eff(EffectKind.LandBlast, 0, 4, 12, 2, 0),
                },
                NameEn = "Skipjack",
                PickupEn = "+30% jump height, +1 extra jump. Immune to fall and environmental damage. Landing: shockwave (400% dmg, 12 m). Radiation +1.",
                DescEn = "<style=cIsUtility>+30% jump height</style> <style=cStack>(+30% per stack)</style>, <style=cIsUtility>+1 extra jump</style> <style=cStack>(+1 per stack)</style>. Immune to environmental and fall damage. Landing after a jump or fall releases a shockwave for <style=cIsDamage>400% damage</style> in 12 m (once every 2 seconds) <style=cStack>(+400% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It never stops bouncing, even in a lead box. Do not ask what it bounces off.",
                NameRu = "Попрыгунчик",
                PickupRu = "+30% высоты прыжка, +1 доп. прыжок. Иммунитет к урону от падений и среды. Приземление: ударная волна (400% урона, 12 м). Радиация +1.",
                DescRu = "<style=cIsUtility>+30% высоты прыжка</style> <style=cStack>(+30% за каждый)</style>, <style=cIsUtility>+1 дополнительный прыжок</style> <style=cStack>(+1 за каждый)</style>. Иммунитет к урону от окружающей среды и падения. Приземление после прыжка или падения вызывает ударную волну на <style=cIsDamage>400% урона</style> в радиусе 12 м (раз в 2 сек.) <style=cStack>(+400% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Он не перестаёт прыгать даже в свинцовом ящике. Не спрашивайте, от чего.",
            },
            new ItemSpec
            {
                Id = ZId.MeatChunk, Key = "MEAT_CHUNK", IconFile = "meat_chunk.png", ModelFile = "meat_chunk.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f2902a", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Lifesteal, 0, 0.02f, 0, 0, 0),
                    new Eff(EffectKind.Hp, 0, 0.05f, 0, 0, 0),
                },
                NameEn = "Meat Chunk",
                PickupEn = "Heal 2% of damage dealt. +5% max HP. Radiation +1.",
                DescEn = "Heal for <style=cIsHealing>2%</style> of the damage you deal <style=cStack>(+2% per stack)</style>. <style=cIsHealing>+5% maximum health</style> <style=cStack>(+5% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Raw, warm and always fresh. The Zone is not picky about what it keeps alive.",
                NameRu = "Ломоть мяса",
                PickupRu = "Лечит на 2% от нанесённого урона. +5% макс. здоровья. Радиация +1.",
                DescRu = "Вы лечитесь на <style=cIsHealing>2%</style> от нанесённого урона <style=cStack>(+2% за каждый)</style>. <style=cIsHealing>+5% максимального здоровья</style> <style=cStack>(+5% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Сырой, тёплый и всегда свежий. Зона не привередлива в том, что держит живым.",
            },
            new ItemSpec
            {
                Id = ZId.CrystalThorn, Key = "CRYSTAL_THORN", IconFile = "crystal_thorn.png", ModelFile = "crystal_thorn.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#9df2c8", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.HitDebuff, 0, 0.12f, 3, 4, 0),
                    new Eff(EffectKind.Crit, 0, 0.05f, 0, 0, 0),
                },
                NameEn = "Crystal Thorn",
                PickupEn = "On hit: 12% chance to make the enemy bleed for 3s. +5% crit chance.",
                DescEn = "<style=cIsUtility>12%</style> chance on hit to cause bleeding for 3 seconds <style=cStack>(+12% chance per stack)</style>. <style=cIsDamage>+5% critical strike chance</style> <style=cStack>(+5% per stack)</style>.",
                LoreEn = "A crystal sliver that cuts the air before it cuts you.",
                NameRu = "Кристальная колючка",
                PickupRu = "При попадании: 12% шанс вызвать у врага кровотечение на 3 с. +5% шанса крита.",
                DescRu = "Шанс <style=cIsUtility>12%</style> при попадании вызвать кровотечение у врага на 3 сек <style=cStack>(+12% шанса за каждый)</style> <style=cIsDamage>+5% шанса критического удара</style> <style=cStack>(+5% за каждый)</style>.",
                LoreRu = "Кристаллическая заноза, режущая воздух раньше, чем вас.",
            },
            new ItemSpec
            {
                Id = ZId.DevilsMushroom, Key = "DEVILS_MUSHROOM", IconFile = "devils_mushroom.png", ModelFile = "devils_mushroom.zam",
                Tier = ItemTier.Tier3, Rad = 2, ColorHex = "#8df245", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Atk, 0, 0.25f, 0, 0, 0),
                    new Eff(EffectKind.HitDebuff, 0, 0.30f, 5, 5, 0),
                    new Eff(EffectKind.HealAmp, 0, -0.4f, 0, 0, 0),
                },
                NameEn = "Devil's Mushroom",
                PickupEn = "+25% attack speed. On hit: 30% chance to poison the enemy for 5s. -40% healing received. Radiation +2.",
                DescEn = "<style=cIsDamage>+25% attack speed</style> <style=cStack>(+25% per stack)</style>. <style=cIsUtility>30%</style> chance on hit to poison the enemy for 5 seconds <style=cStack>(+30% chance per stack)</style>. Healing received is reduced by <style=cDeath>40%</style> <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Eat a crumb and the world speeds up. Mortality 60 to 90 percent.",
                NameRu = "Чёртов гриб",
                PickupRu = "+25% скорости атаки. При попадании: 30% шанс отравить врага на 5 с. -40% получаемого лечения. Радиация +2.",
                DescRu = "<style=cIsDamage>+25% скорости атаки</style> <style=cStack>(+25% за каждый)</style>. Шанс <style=cIsUtility>30%</style> при попадании отравить врага на 5 сек <style=cStack>(+30% шанса за каждый)</style> Получаемое лечение ослаблено на <style=cDeath>40%</style> <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Съешь крошку, и мир ускорится. Смертность 60–90%.",
            },
            new ItemSpec
            {
                Id = ZId.Urchin, Key = "URCHIN", IconFile = "urchin.png", ModelFile = "urchin.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#f2cb9d", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.RetZap, 0, 0.4f, 1.8f, 0, 2),
                    new Eff(EffectKind.Armor, 0, 8, 0, 0, 0),
                },
                NameEn = "Urchin",
                PickupEn = "When hit: 40% chance to strike the attacker with lightning (180% dmg). +8 armor.",
                DescEn = "When hit: <style=cIsDamage>40%</style> chance to strike the attacker with lightning for <style=cIsDamage>180% damage</style> (at most once every 2 seconds) <style=cStack>(+40% chance per stack)</style>. <style=cIsHealing>+8 armor</style> <style=cStack>(+8 per stack)</style>.",
                LoreEn = "Every spine remembers who touched it.",
                NameRu = "Морской ёж",
                PickupRu = "Когда бьют вас: 40% шанс ударить напавшего молнией (180% урона). +8 брони.",
                DescRu = "При получении удара: шанс <style=cIsDamage>40%</style> ударить напавшего молнией на <style=cIsDamage>180% урона</style> (не чаще раза в 2 сек.) <style=cStack>(+40% шанса за каждый)</style>. <style=cIsHealing>+8 брони</style> <style=cStack>(+8 за каждый)</style>.",
                LoreRu = "Каждая игла помнит, кто к ней прикоснулся.",
            },
            new ItemSpec
            {
                Id = ZId.Mold, Key = "MOLD", IconFile = "mold.png", ModelFile = "mold.zam",
                Tier = ItemTier.Tier1, Rad = 2, ColorHex = "#7df262", Tags = new[] { "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.RadStat, 0, 0.05f, 0.3f, 0, 3),
                    new Eff(EffectKind.RadStat, 0, 0.3f, 2, 0, 4),
                },
                NameEn = "Mold",
                PickupEn = "+5% damage per radiation point (max +30%). +0.3 HP/s regen per radiation point (max +2). Radiation +2.",
                DescRu = "Каждое очко итоговой радиации: <style=cIsDamage>+5% урона</style> (не более +30%) <style=cStack>(+5% за очко; предел действует на каждый предмет)</style>. Каждое очко итоговой радиации: <style=cIsHealing>+0.3 к базовой регенерации</style> (не более +2) <style=cStack>(+0.3 за очко; предел действует на каждый предмет)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                DescEn = "Each point of net radiation: <style=cIsDamage>+5% damage</style> (up to +30%) <style=cStack>(+5% per point; the limit is per stack)</style>. Each point of net radiation: <style=cIsHealing>+0.3 base health regeneration</style> (up to +2) <style=cStack>(+0.3 per point; the limit is per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It grows only where the counters scream, and glows greener the louder they do.",
                NameRu = "Плесень",
                PickupRu = "+5% урона за очко радиации (макс. +30%). +0.3 ХП/с регенерации за очко радиации (макс. +2). Радиация +2.",
                LoreRu = "Растёт только там, где трещат счётчики, и светится тем ярче, чем громче они трещат.",
            },
            new ItemSpec
            {
                Id = ZId.Ciliate, Key = "CILIATE", IconFile = "ciliate.png", ModelFile = "ciliate.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#8883f2", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Overheal, 0, 0.5f, 0, 0, 0),
                    new Eff(EffectKind.Regen, 0, 0.8f, 0, 0, 0),
                },
                NameEn = "Ciliate",
                PickupEn = "50% of overhealing becomes a barrier. +0.8 HP/s regen. Radiation +1.",
                DescEn = "<style=cIsHealing>50%</style> of healing that would exceed your full health becomes a barrier <style=cStack>(+50% per stack)</style>. <style=cIsHealing>+0.8 base health regeneration</style> <style=cStack>(+0.8 per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A formless shimmer of cilia. It nudges wounds shut and wraps the surplus around you.",
                NameRu = "Инфузория",
                PickupRu = "50% лишнего лечения становится барьером. +0.8 ХП/с регенерации. Радиация +1.",
                DescRu = "<style=cIsHealing>50%</style> лечения, превышающего полное здоровье, превращается в барьер <style=cStack>(+50% за каждый)</style>. <style=cIsHealing>+0.8 к базовой регенерации</style> <style=cStack>(+0.8 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Бесформенное мерцание ресничек. Оно подталкивает раны закрыться, а излишки окутывают вас щитом.",
            },
            new ItemSpec
            {
                Id = ZId.Glare, Key = "GLARE", IconFile = "glare.png", ModelFile = "glare.zam",
                Tier = ItemTier.Tier3, Rad = 2, ColorHex = "#e8f266", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Crit, 0, 0.15f, 0, 0, 0),
                    new Eff(EffectKind.HitDebuff, 0, 0.15f, 1.5f, 6, 0),
                    new Eff(EffectKind.HitZap, 0, 0.1f, 1.2f, 3, 20),
                },
                NameEn = "Glare",
                PickupEn = "+15% crit chance. On hit: 15% chance to stun the enemy for 1.5s. On hit: 10% chance of chain lightning (120% dmg). Radiation +2.",
                DescEn = "<style=cIsDamage>+15% critical strike chance</style> <style=cStack>(+15% per stack)</style>. <style=cIsUtility>15%</style> chance on hit to stun the enemy for 1.5 seconds <style=cStack>(+15% chance per stack)</style>. <style=cIsDamage>10%</style> chance on hit to release chain lightning for <style=cIsDamage>120% damage</style>, bouncing 3 times <style=cStack>(+10% chance per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A flash caught in a lens and never released.",
                NameRu = "Блик",
                PickupRu = "+15% шанса крита. При попадании: 15% шанс оглушить врага на 1.5 с. При попадании: 10% шанс цепной молнии (120% урона). Радиация +2.",
                DescRu = "<style=cIsDamage>+15% шанса критического удара</style> <style=cStack>(+15% за каждый)</style>. Шанс <style=cIsUtility>15%</style> при попадании оглушить врага на 1.5 сек <style=cStack>(+15% шанса за каждый)</style> Шанс <style=cIsDamage>10%</style> при попадании выпустить цепную молнию на <style=cIsDamage>120% урона</style> с 3 прыжками <style=cStack>(+10% шанса за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Вспышка, застрявшая в линзе и так и не вырвавшаяся.",
            },
            new ItemSpec
            {
                Id = ZId.ChocolateBar, Key = "CHOCOLATE_BAR", IconFile = "chocolate_bar.png", ModelFile = "chocolate_bar.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f29c00", Tags = new[] { "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.KillBuff, 0, 0.05f, 5, 5, 1),
                },
                NameEn = "Chocolate Bar",
                PickupEn = "Each kill: +5% move speed for 5s (up to 5x). Radiation +1.",
                DescEn = "Each kill gives <style=cIsUtility>+5% movement speed</style> for 5 seconds, stacking up to 5 times <style=cStack>(+5% per kill and stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Somebody's last bar. It never melts, and the sugar rush never ends.",
                NameRu = "Шоколадка",
                PickupRu = "Каждое убийство: +5% скорости бега на 5 с (до 5 раз). Радиация +1.",
                DescRu = "Каждое убийство на 5 сек. даёт <style=cIsUtility>+5% скорости передвижения</style>, суммируется до 5 раз <style=cStack>(+5% за убийство и за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Чья-то последняя шоколадка. Она не тает, а сахарный восторг не кончается.",
            },
            new ItemSpec
            {
                Id = ZId.Harp, Key = "HARP", IconFile = "harp.png", ModelFile = "harp.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#9d5cf2", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulseZap, 0, 5, 1.2f, 2, 22),
                    new Eff(EffectKind.Res, 0, 0.25f, 0, 0, 1),
                },
                NameEn = "Harp",
                PickupEn = "Every 5s: chain lightning at the nearest enemy (120% dmg). -25% bleed damage taken. Radiation +1.",
                DescEn = "Every 5 seconds, strike the nearest enemy within 22 m with chain lightning for <style=cIsDamage>120% damage</style>, bouncing 2 times <style=cStack>(+120% per stack)</style>. Take <style=cIsHealing>25%</style> less bleed damage <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Its strings are made of air. It plays when nobody listens.",
                NameRu = "Арфа",
                PickupRu = "Каждые 5 с: цепная молния по ближайшему врагу (120% урона). -25% урона от кровотечения. Радиация +1.",
                DescRu = "Каждые 5 сек. бьёт ближайшего врага в радиусе 22 м цепной молнией на <style=cIsDamage>120% урона</style> с 2 прыжками <style=cStack>(+120% за каждый)</style>. Вы получаете на <style=cIsHealing>25%</style> меньше урона от кровотечения <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Её струны сделаны из воздуха. Она играет, когда никто не слушает.",
            },
            new ItemSpec
            {
                Id = ZId.Crest, Key = "CREST", IconFile = "crest.png", ModelFile = "crest.zam",
                Tier = ItemTier.Tier3, Rad = 1, ColorHex = "#99ddf2", Tags = new[] { "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dmg, 3, 0.25f, 0, 0, 0),
                    new Eff(EffectKind.Atk, 3, 0.10f, 0, 0, 0),
                    new Eff(EffectKind.Crit, 0, 0.10f, 0, 0, 0),
                },
                NameEn = "Crest",
                PickupEn = "Above 90% HP: +25% damage, +10% attack speed. +10% crit chance. Radiation +1.",
                DescEn = "While above 90% health: <style=cIsDamage>+25% damage</style> <style=cStack>(+25% per stack)</style>, <style=cIsDamage>+10% attack speed</style> <style=cStack>(+10% per stack)</style>. <style=cIsDamage>+10% critical strike chance</style> <style=cStack>(+10% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A glass crest on a head nobody has ever seen.",
                NameRu = "Гребень",
                PickupRu = "Здоровье выше 90%: +25% урона, +10% скорости атаки. +10% шанса крита. Радиация +1.",
                DescRu = "Пока здоровья больше 90%: <style=cIsDamage>+25% урона</style> <style=cStack>(+25% за каждый)</style>, <style=cIsDamage>+10% скорости атаки</style> <style=cStack>(+10% за каждый)</style>. <style=cIsDamage>+10% шанса критического удара</style> <style=cStack>(+10% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Стеклянный гребень на голове, которую никто никогда не видел.",
            },
            new ItemSpec
            {
                Id = ZId.Shell, Key = "SHELL", IconFile = "shell.png", ModelFile = "shell.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#9e87f2", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dr, 7, 0.10f, 0, 0, 0),
                    new Eff(EffectKind.Hp, 0, 0.05f, 0, 0, 0),
                },
                NameEn = "Shell",
                PickupEn = "For 3s after a hit: -10% damage taken. +5% max HP. Radiation +1.",
                DescEn = "For 3 seconds after taking damage: Take <style=cIsHealing>10%</style> less damage <style=cStack>(increases hyperbolically)</style>. <style=cIsHealing>+5% maximum health</style> <style=cStack>(+5% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "An empty shell. The Zone calls it a decoy, and so does everything that hunts.",
                NameRu = "Пустышка",
                PickupRu = "3 с после удара: -10% получаемого урона. +5% макс. здоровья. Радиация +1.",
                DescRu = "В течение 3 секунд после получения урона: Получаемый урон снижен на <style=cIsHealing>10%</style> <style=cStack>(растёт гиперболически)</style>. <style=cIsHealing>+5% максимального здоровья</style> <style=cStack>(+5% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Пустая оболочка. Зона называет её приманкой, как и всё, что на нас охотится.",
            },
            new ItemSpec
            {
                Id = ZId.Flash, Key = "FLASH", IconFile = "flash.png", ModelFile = "flash.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#99b1f2", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.HitDebuff, 0, 0.12f, 2, 1, 0),
                    new Eff(EffectKind.LowCloak, 0, 0.3f, 2, 40, 0),
                },
                NameEn = "Flash",
                PickupEn = "On hit: 12% chance to cripple the enemy for 2s. Below 30% HP: invisible for 2s (once per 40s).",
                DescEn = "<style=cIsUtility>12%</style> chance on hit to cripple the enemy for 2 seconds <style=cStack>(+12% chance per stack)</style>. Falling below <style=cIsHealth>30%</style> health: turn invisible for 2 seconds (once every 40 seconds).",
                LoreEn = "Blink, and it is gone. So are you.",
                NameRu = "Вспышка",
                PickupRu = "При попадании: 12% шанс покалечить врага на 2 с. Здоровье ниже 30%: невидимость 2 с (раз в 40 с).",
                DescRu = "Шанс <style=cIsUtility>12%</style> при попадании покалечить врага на 2 сек <style=cStack>(+12% шанса за каждый)</style> Когда здоровье падает ниже <style=cIsHealth>30%</style>: невидимость на 2 сек. (раз в 40 сек.).",
                LoreRu = "Моргнёшь, и она исчезла. А вместе с ней и ты.",
            },
            new ItemSpec
            {
                Id = ZId.Sapphire, Key = "SAPPHIRE", IconFile = "sapphire.png", ModelFile = "sapphire.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#55cff2", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulseBarrier, 0, 8, 0.04f, 0, 0),
                    new Eff(EffectKind.Regen, 0, 0.3f, 0, 0, 0),
                },
                NameEn = "Sapphire",
                PickupEn = "Every 8s: barrier of 4% max HP. +0.3 HP/s regen. Radiation +1.",
                DescEn = "Every 8 seconds, gain a barrier worth <style=cIsHealing>4%</style> of your maximum health <style=cStack>(+4% per stack)</style>. <style=cIsHealing>+0.3 base health regeneration</style> <style=cStack>(+0.3 per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Deep blue and slow, like a jellyfish drifting through thick air.",
                NameRu = "Сапфир",
                PickupRu = "Каждые 8 с: барьер 4% макс. здоровья. +0.3 ХП/с регенерации. Радиация +1.",
                DescRu = "Каждые 8 сек. вы получаете барьер в <style=cIsHealing>4%</style> максимального здоровья <style=cStack>(+4% за каждый)</style>. <style=cIsHealing>+0.3 к базовой регенерации</style> <style=cStack>(+0.3 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Тёмно-синий и медлительный, как медуза, плывущая в густом воздухе.",
            },
            new ItemSpec
            {
                Id = ZId.Moonlight, Key = "MOONLIGHT", IconFile = "moonlight.png", ModelFile = "moonlight.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#719ef2", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Crit, 0, 0.15f, 0, 0, 0),
                    new Eff(EffectKind.Luck, 0, 0.3f, 0, 0, 0),
                },
                NameEn = "Moonlight",
                PickupEn = "+15% crit chance, +0.3 luck. Radiation +1.",
                DescEn = "<style=cIsDamage>+15% critical strike chance</style> <style=cStack>(+15% per stack)</style>, <style=cIsUtility>+0.3 luck</style> <style=cStack>(+0.3 per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It shines only when the Zone sleeps, which it never does.",
                NameRu = "Лунный свет",
                PickupRu = "+15% шанса крита, +0.3 удачи. Радиация +1.",
                DescRu = "<style=cIsDamage>+15% шанса критического удара</style> <style=cStack>(+15% за каждый)</style>, <style=cIsUtility>+0.3 удачи</style> <style=cStack>(+0.3 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Он светится, только когда Зона спит, а она не спит никогда.",
            },
            new ItemSpec
            {
                Id = ZId.Starfish, Key = "STARFISH", IconFile = "starfish.png", ModelFile = "starfish.zam",
                Tier = ItemTier.Tier3, Rad = 2, ColorHex = "#679af2", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.KillBlast, 0, 0.4f, 3, 9, 0),
                    new Eff(EffectKind.HitDebuff, 0, 0.2f, 4, 4, 0),
                    new Eff(EffectKind.Dmg, 0, 0.08f, 0, 0, 0),
                },
                NameEn = "Starfish",
                PickupEn = "Kills: 40% chance that the enemy explodes (300% dmg). On hit: 20% chance to make the enemy bleed for 4s. +8% damage. Radiation +2.",
                DescEn = "<style=cIsDamage>40%</style> chance for an enemy you kill to explode for <style=cIsDamage>300% damage</style> in 9 m <style=cStack>(+40% chance per stack)</style>. <style=cIsUtility>20%</style> chance on hit to cause bleeding for 4 seconds <style=cStack>(+20% chance per stack)</style>. <style=cIsDamage>+8% damage</style> <style=cStack>(+8% per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Five arms, and every edge sharpened by lightning.",
                NameRu = "Морская звезда",
                PickupRu = "Убийство: 40% шанс, что враг взорвётся (300% урона). При попадании: 20% шанс вызвать у врага кровотечение на 4 с. +8% урона. Радиация +2.",
                DescRu = "Шанс <style=cIsDamage>40%</style>, что убитый вами враг взорвётся на <style=cIsDamage>300% урона</style> в радиусе 9 м <style=cStack>(+40% шанса за каждый)</style>. Шанс <style=cIsUtility>20%</style> при попадании вызвать кровотечение у врага на 4 сек <style=cStack>(+20% шанса за каждый)</style> <style=cIsDamage>+8% урона</style> <style=cStack>(+8% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Пять лучей, и каждый заточен молнией.",
            },
            new ItemSpec
            {
                Id = ZId.Snowflake, Key = "SNOWFLAKE", IconFile = "snowflake.png", ModelFile = "snowflake.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#89b9f2", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulseDebuff, 0, 10, 12, 2.5f, 0),
                    new Eff(EffectKind.Armor, 0, 4, 0, 0, 0),
                },
                NameEn = "Snowflake",
                PickupEn = "Every 10s: enemies within 12 m are slowed. +4 armor.",
                DescEn = "Every 10 seconds, enemies within 12 m are slowed for 2.5 seconds. <style=cIsHealing>+4 armor</style> <style=cStack>(+4 per stack)</style>.",
                LoreEn = "It never melts. It only waits for something warm to stand next to.",
                NameRu = "Снежинка",
                PickupRu = "Каждые 10 с: враги в 12 м замедлены. +4 брони.",
                DescRu = "Каждые 10 сек. враги в радиусе 12 м замедляются на 2.5 сек. <style=cIsHealing>+4 брони</style> <style=cStack>(+4 за каждый)</style>.",
                LoreRu = "Она никогда не тает. Она просто ждёт, пока рядом окажется что-то тёплое.",
            },
            new ItemSpec
            {
                Id = ZId.Soul, Key = "SOUL", IconFile = "soul.png", ModelFile = "soul.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#97f2d8", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Armor, 0, 12, 0, 0, 0),
                    new Eff(EffectKind.DrBig, 0, 0.25f, 0.25f, 0, 0),
                },
                NameEn = "Soul",
                PickupEn = "+12 armor. Hits over 25% max HP deal 25% less.",
                DescEn = "<style=cIsHealing>+12 armor</style> <style=cStack>(+12 per stack)</style>. Hits that deal more than <style=cIsHealing>25%</style> of your maximum health are reduced by <style=cIsHealing>25%</style> <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "Fragile to look at. Nothing in the Zone has managed to break it.",
                NameRu = "Душа",
                PickupRu = "+12 брони. Удары сильнее 25% макс. здоровья слабее на 25%.",
                DescRu = "<style=cIsHealing>+12 брони</style> <style=cStack>(+12 за каждый)</style>. Удары, наносящие больше <style=cIsHealing>25%</style> вашего максимального здоровья, ослабляются на <style=cIsHealing>25%</style> <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "На вид хрупкая. Ничто в Зоне не смогло её разбить.",
            },
            new ItemSpec
            {
                Id = ZId.Sparkler, Key = "SPARKLER", IconFile = "sparkler.png", ModelFile = "sparkler.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#9dcdf2", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.HitDebuff, 0, 0.12f, 2, 3, 0),
                    new Eff(EffectKind.Atk, 0, 0.05f, 0, 0, 0),
                },
                NameEn = "Sparkler",
                PickupEn = "On hit: 12% chance to ignite the enemy for 2s. +5% attack speed. Radiation +1.",
                DescEn = "<style=cIsUtility>12%</style> chance on hit to ignite the enemy for 2 seconds <style=cStack>(+12% chance per stack)</style>. <style=cIsDamage>+5% attack speed</style> <style=cStack>(+5% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Sparks that never fall. They wait for a target.",
                NameRu = "Бенгальский огонь",
                PickupRu = "При попадании: 12% шанс поджечь врага на 2 с. +5% скорости атаки. Радиация +1.",
                DescRu = "Шанс <style=cIsUtility>12%</style> при попадании поджечь врага на 2 сек <style=cStack>(+12% шанса за каждый)</style> <style=cIsDamage>+5% скорости атаки</style> <style=cStack>(+5% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Искры, которые не падают. Они ждут цель.",
            },
            new ItemSpec
            {
                Id = ZId.Lantern, Key = "LANTERN", IconFile = "lantern.png", ModelFile = "lantern.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#f272dd", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.LowBlast, 0, 0.4f, 4, 14, 25),
                    new Eff(EffectKind.Hp, 0, 0.08f, 0, 0, 0),
                },
                NameEn = "Lantern",
                PickupEn = "Below 40% HP: shockwave (400% dmg, 14 m, once per 25s). +8% max HP. Radiation +1.",
                DescEn = "Falling below <style=cIsHealth>40%</style> health: release a shockwave for <style=cIsDamage>400% damage</style> in 14 m (once every 25 seconds) <style=cStack>(+400% per stack)</style>. <style=cIsHealing>+8% maximum health</style> <style=cStack>(+8% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A cage of light around a spiny shadow. It only turns on when you are close to the end.",
                NameRu = "Фонарь",
                PickupRu = "Здоровье ниже 40%: ударная волна (400% урона, 14 м, раз в 25 с). +8% макс. здоровья. Радиация +1.",
                DescRu = "Когда здоровье падает ниже <style=cIsHealth>40%</style>: ударная волна на <style=cIsDamage>400% урона</style> в радиусе 14 м (раз в 25 сек.) <style=cStack>(+400% за каждый)</style>. <style=cIsHealing>+8% максимального здоровья</style> <style=cStack>(+8% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Клетка из света вокруг колючей тени. Загорается, когда вам осталось недолго.",
            },
            new ItemSpec
            {
                Id = ZId.ShopClass, Key = "SHOP_CLASS", IconFile = "shop_class.png", ModelFile = "shop_class.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#a79df2", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.KillGold, 0, 4, 0, 0, 0),
                    new Eff(EffectKind.Armor, 0, 8, 0, 0, 0),
                    new Eff(EffectKind.Atk, 0, 0.06f, 0, 0, 0),
                },
                NameEn = "Shop Class",
                PickupEn = "Kills give $4. +8 armor, +6% attack speed.",
                DescEn = "Gain <style=cIsUtility>$4</style> on kill (scales with difficulty) <style=cStack>(+$4 per stack)</style>. <style=cIsHealing>+8 armor</style> <style=cStack>(+8 per stack)</style>, <style=cIsDamage>+6% attack speed</style> <style=cStack>(+6% per stack)</style>.",
                LoreEn = "Made with a file, a vise and a great deal of patience. The teacher gave it a five.",
                NameRu = "Урок труда",
                PickupRu = "Убийство даёт $4. +8 брони, +6% скорости атаки.",
                DescRu = "За каждое убийство вы получаете <style=cIsUtility>$4</style> (растёт со сложностью) <style=cStack>(+$4 за каждый)</style>. <style=cIsHealing>+8 брони</style> <style=cStack>(+8 за каждый)</style>, <style=cIsDamage>+6% скорости атаки</style> <style=cStack>(+6% за каждый)</style>.",
                LoreRu = "Сделана напильником, тисками и огромным терпением. Учитель поставил пятёрку.",
            },
            new ItemSpec
            {
                Id = ZId.RatKing, Key = "RAT_KING", IconFile = "rat_king.png", ModelFile = "rat_king.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#84d2f2", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.KillBuff, 0, 0.04f, 5, 5, 0),
                    new Eff(EffectKind.Move, 0, 0.05f, 0, 0, 0),
                },
                NameEn = "Rat King",
                PickupEn = "Each kill: +4% attack speed for 5s (up to 5x). +5% move speed. Radiation +1.",
                DescEn = "Each kill gives <style=cIsDamage>+4% attack speed</style> for 5 seconds, stacking up to 5 times <style=cStack>(+4% per kill and stack)</style>. <style=cIsUtility>+5% movement speed</style> <style=cStack>(+5% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A knot of tails. When one wants to run, they all do.",
                NameRu = "Крысиный король",
                PickupRu = "Каждое убийство: +4% скорости атаки на 5 с (до 5 раз). +5% скорости бега. Радиация +1.",
                DescRu = "Каждое убийство на 5 сек. даёт <style=cIsDamage>+4% скорости атаки</style>, суммируется до 5 раз <style=cStack>(+4% за убийство и за каждый)</style>. <style=cIsUtility>+5% скорости передвижения</style> <style=cStack>(+5% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Узел хвостов. Когда один хочет бежать, бегут все.",
            },
            new ItemSpec
            {
                Id = ZId.Flaw, Key = "FLAW", IconFile = "flaw.png", ModelFile = "flaw.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#f29b56", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dmg, 0, 0.18f, 0, 0, 0),
                    new Eff(EffectKind.Hp, 0, -0.1f, 0, 0, 0),
                },
                NameEn = "Flaw",
                PickupEn = "+18% damage, -10% max HP. Radiation +1.",
                DescEn = "<style=cIsDamage>+18% damage</style> <style=cStack>(+18% per stack)</style>, <style=cDeath>-10% maximum health</style> <style=cStack>(-10% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A defect in the cast. That is exactly why it works.",
                NameRu = "Брак",
                PickupRu = "+18% урона, -10% макс. здоровья. Радиация +1.",
                DescRu = "<style=cIsDamage>+18% урона</style> <style=cStack>(+18% за каждый)</style>, <style=cDeath>-10% максимального здоровья</style> <style=cStack>(-10% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Брак при литье. Именно поэтому она и работает.",
            },
            new ItemSpec
            {
                Id = ZId.Spinner, Key = "SPINNER", IconFile = "spinner.png", ModelFile = "spinner.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#87f2ab", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Move, 4, 0.10f, 0, 0, 0),
                    new Eff(EffectKind.JumpBarrier, 0, 0.03f, 2, 0, 0),
                },
                NameEn = "Spinner",
                PickupEn = "Sprinting: +10% move speed. Jumping: barrier of 3% max HP. Radiation +1.",
                DescRu = "Во время бега: <style=cIsUtility>+10% скорости передвижения</style> <style=cStack>(+10% за каждый)</style>. Прыжок даёт барьер в <style=cIsHealing>3%</style> максимального здоровья (не чаще раза в 2 сек.) <style=cStack>(+3% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                DescEn = "While sprinting: <style=cIsUtility>+10% movement speed</style> <style=cStack>(+10% per stack)</style>. Jumping grants a barrier worth <style=cIsHealing>3%</style> of your maximum health (at most once every 2 seconds) <style=cStack>(+3% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It turns even when nothing touches it.",
                NameRu = "Вертушка",
                PickupRu = "В беге: +10% скорости бега. Прыжок: барьер 3% макс. здоровья. Радиация +1.",
                LoreRu = "Она вертится, даже когда её никто не трогает.",
            },
            new ItemSpec
            {
                Id = ZId.Petal, Key = "PETAL", IconFile = "petal.png", ModelFile = "petal.zam",
                Tier = ItemTier.Tier3, Rad = 1, ColorHex = "#92f265", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Regen, 1, 2.5f, 0, 0, 0),
                    new Eff(EffectKind.PulseHeal, 0, 4, 0.03f, 0, 0),
                    new Eff(EffectKind.Low, 0, 0.4f, 40, 0.2f, 0.3f),
                },
                NameEn = "Petal",
                PickupEn = "Unhurt for 5s: +2.5 HP/s regen. Every 4s: heal 3% max HP. Below 40% HP: barrier of 20% max HP and heal 30% (once per 40s). Radiation +1.",
                DescEn = "While you take no damage: <style=cIsHealing>+2.5 base health regeneration</style> <style=cStack>(+2.5 per stack)</style>. Every 4 seconds, heal for <style=cIsHealing>3%</style> of your maximum health <style=cStack>(+3% per stack)</style>. Falling below <style=cIsHealth>40%</style> health: gain a barrier worth <style=cIsHealing>20%</style> of your maximum health and heal for <style=cIsHealing>30%</style> (once every 40 seconds) <style=cStack>(effect increases per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A petal of candle flame, folded and kept warm.",
                NameRu = "Лепесток",
                PickupRu = "Без урона 5 с: +2.5 ХП/с регенерации. Каждые 4 с: лечит на 3% макс. здоровья. Здоровье ниже 40%: барьер 20% макс. здоровья и лечит на 30% (раз в 40 с). Радиация +1.",
                DescRu = "Пока вы не получаете урон: <style=cIsHealing>+2.5 к базовой регенерации</style> <style=cStack>(+2.5 за каждый)</style>. Каждые 4 сек. вы лечитесь на <style=cIsHealing>3%</style> максимального здоровья <style=cStack>(+3% за каждый)</style>. Когда здоровье падает ниже <style=cIsHealth>40%</style>: получаете барьер в <style=cIsHealing>20%</style> максимального здоровья и лечитесь на <style=cIsHealing>30%</style> (раз в 40 сек.) <style=cStack>(эффект растёт за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Лепесток пламени свечи, сложенный и бережно хранимый в тепле.",
            },
            new ItemSpec
            {
                Id = ZId.Torch, Key = "TORCH", IconFile = "torch.png", ModelFile = "torch.zam",
                Tier = ItemTier.Tier3, Rad = 2, ColorHex = "#f27d47", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulseDebuff, 0, 4, 12, 3, 3),
                    new Eff(EffectKind.HitDebuff, 0, 0.3f, 4, 3, 0),
                    new Eff(EffectKind.Res, 0, 0.7f, 0, 0, 0),
                    new Eff(EffectKind.Dmg, 0, 0.1f, 0, 0, 0),
                },
                NameEn = "Torch",
                PickupEn = "Every 4s: enemies within 12 m are set on fire. On hit: 30% chance to ignite the enemy for 4s. -70% burn damage taken. +10% damage. Radiation +2.",
                DescEn = "Every 4 seconds, enemies within 12 m are set on fire for 3 seconds. <style=cIsUtility>30%</style> chance on hit to ignite the enemy for 4 seconds <style=cStack>(+30% chance per stack)</style>. Take <style=cIsHealing>70%</style> less burn damage <style=cStack>(increases hyperbolically)</style>. <style=cIsDamage>+10% damage</style> <style=cStack>(+10% per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A torch with no handle and no end.",
                NameRu = "Факел",
                PickupRu = "Каждые 4 с: враги в 12 м подожжены. При попадании: 30% шанс поджечь врага на 4 с. -70% урона от горения. +10% урона. Радиация +2.",
                DescRu = "Каждые 4 сек. враги в радиусе 12 м загораются на 3 сек. Шанс <style=cIsUtility>30%</style> при попадании поджечь врага на 4 сек <style=cStack>(+30% шанса за каждый)</style> Вы получаете на <style=cIsHealing>70%</style> меньше урона от горения <style=cStack>(растёт гиперболически)</style>. <style=cIsDamage>+10% урона</style> <style=cStack>(+10% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Факел без рукояти и без конца.",
            },
            new ItemSpec
            {
                Id = ZId.DeadSponge, Key = "DEAD_SPONGE", IconFile = "dead_sponge.png", ModelFile = "dead_sponge.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#f24e00", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dr, 0, 0.15f, 0, 0, 0),
                    new Eff(EffectKind.Hp, 0, 0.10f, 0, 0, 0),
                    new Eff(EffectKind.HealAmp, 0, -0.2f, 0, 0, 0),
                },
                NameEn = "Dead Sponge",
                PickupEn = "-15% damage taken. +10% max HP. -20% healing received.",
                DescEn = "Take <style=cIsHealing>15%</style> less damage <style=cStack>(increases hyperbolically)</style>. <style=cIsHealing>+10% maximum health</style> <style=cStack>(+10% per stack)</style>. Healing received is reduced by <style=cDeath>20%</style> <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "It drank everything and gave nothing back.",
                NameRu = "Мёртвая губка",
                PickupRu = "-15% получаемого урона. +10% макс. здоровья. -20% получаемого лечения.",
                DescRu = "Получаемый урон снижен на <style=cIsHealing>15%</style> <style=cStack>(растёт гиперболически)</style>. <style=cIsHealing>+10% максимального здоровья</style> <style=cStack>(+10% за каждый)</style>. Получаемое лечение ослаблено на <style=cDeath>20%</style> <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "Она выпила всё и ничего не отдала.",
            },
            new ItemSpec
            {
                Id = ZId.Droplets, Key = "DROPLETS", IconFile = "droplets.png", ModelFile = "droplets.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#f24f17", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulseHeal, 0, 5, 0.01f, 0, 0),
                    new Eff(EffectKind.RadPurge, 0, 8, 1.5f, 0, 0),
                },
                NameEn = "Droplets",
                PickupEn = "Every 5s: heal 1% max HP. Every 8s: washes out 1.5 radiation.",
                DescEn = "Every 5 seconds, heal for <style=cIsHealing>1%</style> of your maximum health <style=cStack>(+1% per stack)</style>. Every 8 seconds, wash <style=cIsHealing>1.5</style> points of radiation dose out of your body <style=cStack>(+1.5 per stack)</style>.",
                LoreEn = "Clear drops that never evaporate and never fall.",
                NameRu = "Капли",
                PickupRu = "Каждые 5 с: лечит на 1% макс. здоровья. Каждые 8 с: вымывает 1.5 радиации.",
                DescRu = "Каждые 5 сек. вы лечитесь на <style=cIsHealing>1%</style> максимального здоровья <style=cStack>(+1% за каждый)</style>. Каждые 8 сек. вымывает из тела <style=cIsHealing>1.5</style> очков дозы облучения <style=cStack>(+1.5 за каждый)</style>.",
                LoreRu = "Прозрачные капли, которые не испаряются и не падают.",
            },
            new ItemSpec
            {
                Id = ZId.Eye, Key = "EYE", IconFile = "eye.png", ModelFile = "eye.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f26335", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.Crit, 0, 0.06f, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 0.2f, 0, 0, 0),
                },
                NameEn = "Eye",
                PickupEn = "+6% crit chance. -20% burn damage taken. Radiation +1.",
                DescEn = "<style=cIsDamage>+6% critical strike chance</style> <style=cStack>(+6% per stack)</style>. Take <style=cIsHealing>20%</style> less burn damage <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It follows you across the room. Cover it, and it follows you anyway.",
                NameRu = "Глаз",
                PickupRu = "+6% шанса крита. -20% урона от горения. Радиация +1.",
                DescRu = "<style=cIsDamage>+6% шанса критического удара</style> <style=cStack>(+6% за каждый)</style>. Вы получаете на <style=cIsHealing>20%</style> меньше урона от горения <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Следит за вами через всю комнату. Накрой его, всё равно следит.",
            },
            new ItemSpec
            {
                Id = ZId.Fireball, Key = "FIREBALL", IconFile = "fireball.png", ModelFile = "fireball.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f23e1a", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.HitBlast, 0, 0.06f, 1.5f, 6, 0),
                    new Eff(EffectKind.Res, 0, 0.25f, 0, 0, 0),
                },
                NameEn = "Fireball",
                PickupEn = "On hit: 6% chance to explode (150% dmg). -25% burn damage taken. Radiation +1.",
                DescEn = "<style=cIsDamage>6%</style> chance on hit to cause an explosion for <style=cIsDamage>150% damage</style> in 6 m <style=cStack>(+6% chance per stack)</style>. Take <style=cIsHealing>25%</style> less burn damage <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A ball of fire the size of a fist, held in by nothing.",
                NameRu = "Огненный шар",
                PickupRu = "При попадании: 6% шанс взрыва (150% урона). -25% урона от горения. Радиация +1.",
                DescRu = "Шанс <style=cIsDamage>6%</style> при попадании вызвать взрыв на <style=cIsDamage>150% урона</style> в радиусе 6 м <style=cStack>(+6% шанса за каждый)</style>. Вы получаете на <style=cIsHealing>25%</style> меньше урона от горения <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Огненный шар размером с кулак, который ничем не удерживается.",
            },
            new ItemSpec
            {
                Id = ZId.MeatLighter, Key = "MEAT_LIGHTER", IconFile = "meat_lighter.png", ModelFile = "meat_lighter.zam",
                Tier = ItemTier.Tier3, Rad = 2, ColorHex = "#f27685", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.HitDebuff, 0, 0.3f, 4, 3, 0),
                    new Eff(EffectKind.KillBlast, 0, 0.3f, 2.5f, 8, 0),
                    new Eff(EffectKind.KillHeal, 0, 0.02f, 0, 0, 0),
                },
                NameEn = "Meat Lighter",
                PickupEn = "On hit: 30% chance to ignite the enemy for 4s. Kills: 30% chance that the enemy explodes (250% dmg). Kills heal 2% max HP. Radiation +2.",
                DescEn = "<style=cIsUtility>30%</style> chance on hit to ignite the enemy for 4 seconds <style=cStack>(+30% chance per stack)</style>. <style=cIsDamage>30%</style> chance for an enemy you kill to explode for <style=cIsDamage>250% damage</style> in 8 m <style=cStack>(+30% chance per stack)</style>. Heal for <style=cIsHealing>2%</style> of your maximum health on kill <style=cStack>(+2% per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It lights meat and everything else that has ever been alive.",
                NameRu = "Мясная зажигалка",
                PickupRu = "При попадании: 30% шанс поджечь врага на 4 с. Убийство: 30% шанс, что враг взорвётся (250% урона). Убийство лечит на 2% макс. здоровья. Радиация +2.",
                DescRu = "Шанс <style=cIsUtility>30%</style> при попадании поджечь врага на 4 сек <style=cStack>(+30% шанса за каждый)</style> Шанс <style=cIsDamage>30%</style>, что убитый вами враг взорвётся на <style=cIsDamage>250% урона</style> в радиусе 8 м <style=cStack>(+30% шанса за каждый)</style>. За каждое убийство вы лечитесь на <style=cIsHealing>2%</style> максимального здоровья <style=cStack>(+2% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Она поджигает мясо и всё, что когда-либо было живым.",
            },
            new ItemSpec
            {
                Id = ZId.Magma, Key = "MAGMA", IconFile = "magma.png", ModelFile = "magma.zam",
                Tier = ItemTier.Tier2, Rad = 2, ColorHex = "#f28f16", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.RetDebuff, 0, 0.6f, 4, 3, 0),
                    new Eff(EffectKind.Res, 0, 0.6f, 0, 0, 0),
                    new Eff(EffectKind.Armor, 0, 8, 0, 0, 0),
                },
                NameEn = "Magma",
                PickupEn = "When hit: 60% chance to ignite the attacker for 4s. -60% burn damage taken. +8 armor. Radiation +2.",
                DescEn = "When hit: <style=cIsUtility>60%</style> chance to ignite the attacker for 4 seconds <style=cStack>(+60% chance per stack)</style>. Take <style=cIsHealing>60%</style> less burn damage <style=cStack>(increases hyperbolically)</style>. <style=cIsHealing>+8 armor</style> <style=cStack>(+8 per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A hedgehog of molten spines. It purrs.",
                NameRu = "Магма",
                PickupRu = "Когда бьют вас: 60% шанс поджечь напавшего на 4 с. -60% урона от горения. +8 брони. Радиация +2.",
                DescRu = "При получении удара: шанс <style=cIsUtility>60%</style> поджечь напавшего на 4 сек <style=cStack>(+60% шанса за каждый)</style>. Вы получаете на <style=cIsHealing>60%</style> меньше урона от горения <style=cStack>(растёт гиперболически)</style>. <style=cIsHealing>+8 брони</style> <style=cStack>(+8 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Ёж из расплавленных игл. Он мурлычет.",
            },
            new ItemSpec
            {
                Id = ZId.MamasBeads, Key = "MAMAS_BEADS", IconFile = "mamas_beads.png", ModelFile = "mamas_beads.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#f25943", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Low, 0, 0.35f, 40, 0.25f, 0.25f),
                    new Eff(EffectKind.Hp, 0, 0.10f, 0, 0, 0),
                },
                NameEn = "Mama's Beads",
                PickupEn = "Below 35% HP: barrier of 25% max HP and heal 25% (once per 40s). +10% max HP.",
                DescEn = "Falling below <style=cIsHealth>35%</style> health: gain a barrier worth <style=cIsHealing>25%</style> of your maximum health and heal for <style=cIsHealing>25%</style> (once every 40 seconds) <style=cStack>(effect increases per stack)</style>. <style=cIsHealing>+10% maximum health</style> <style=cStack>(+10% per stack)</style>.",
                LoreEn = "String and amber. Whoever wore them never came home empty-handed.",
                NameRu = "Мамины бусы",
                PickupRu = "Здоровье ниже 35%: барьер 25% макс. здоровья и лечит на 25% (раз в 40 с). +10% макс. здоровья.",
                DescRu = "Когда здоровье падает ниже <style=cIsHealth>35%</style>: получаете барьер в <style=cIsHealing>25%</style> максимального здоровья и лечитесь на <style=cIsHealing>25%</style> (раз в 40 сек.) <style=cStack>(эффект растёт за каждый)</style>. <style=cIsHealing>+10% максимального здоровья</style> <style=cStack>(+10% за каждый)</style>.",
                LoreRu = "Нитка и янтарь. Кто их носил, не возвращался с пустыми руками.",
            },
            new ItemSpec
            {
                Id = ZId.Plasma, Key = "PLASMA", IconFile = "plasma.png", ModelFile = "plasma.zam",
                Tier = ItemTier.Tier2, Rad = 2, ColorHex = "#f2626d", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.HitBlast, 0, 0.12f, 2, 7, 0),
                    new Eff(EffectKind.Res, 0, 0.3f, 0, 0, 0),
                },
                NameEn = "Plasma",
                PickupEn = "On hit: 12% chance to explode (200% dmg). -30% burn damage taken. Radiation +2.",
                DescEn = "<style=cIsDamage>12%</style> chance on hit to cause an explosion for <style=cIsDamage>200% damage</style> in 7 m <style=cStack>(+12% chance per stack)</style>. Take <style=cIsHealing>30%</style> less burn damage <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Contractors on the Mainland pay in gold for a single gram.",
                NameRu = "Плазма",
                PickupRu = "При попадании: 12% шанс взрыва (200% урона). -30% урона от горения. Радиация +2.",
                DescRu = "Шанс <style=cIsDamage>12%</style> при попадании вызвать взрыв на <style=cIsDamage>200% урона</style> в радиусе 7 м <style=cStack>(+12% шанса за каждый)</style>. Вы получаете на <style=cIsHealing>30%</style> меньше урона от горения <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Подрядчики на Большой земле платят золотом за один грамм.",
            },
            new ItemSpec
            {
                Id = ZId.Lyre, Key = "LYRE", IconFile = "lyre.png", ModelFile = "lyre.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#f2a969", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Overheal, 0, 0.4f, 0, 0, 0),
                    new Eff(EffectKind.Regen, 0, 0.3f, 0, 0, 0),
                },
                NameEn = "Lyre",
                PickupEn = "40% of overhealing becomes a barrier. +0.3 HP/s regen.",
                DescEn = "<style=cIsHealing>40%</style> of healing that would exceed your full health becomes a barrier <style=cStack>(+40% per stack)</style>. <style=cIsHealing>+0.3 base health regeneration</style> <style=cStack>(+0.3 per stack)</style>.",
                LoreEn = "Its strings are resin. Pluck one and your wounds hum.",
                NameRu = "Лира",
                PickupRu = "40% лишнего лечения становится барьером. +0.3 ХП/с регенерации.",
                DescRu = "<style=cIsHealing>40%</style> лечения, превышающего полное здоровье, превращается в барьер <style=cStack>(+40% за каждый)</style>. <style=cIsHealing>+0.3 к базовой регенерации</style> <style=cStack>(+0.3 за каждый)</style>.",
                LoreRu = "Её струны из смолы. Тронь одну, и раны запоют.",
            },
            new ItemSpec
            {
                Id = ZId.Steak, Key = "STEAK", IconFile = "steak.png", ModelFile = "steak.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#f29313", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.Hp, 0, 0.12f, 0, 0, 0),
                    new Eff(EffectKind.Atk, 0, 0.06f, 0, 0, 0),
                },
                NameEn = "Steak",
                PickupEn = "+12% max HP, +6% attack speed.",
                DescEn = "<style=cIsHealing>+12% maximum health</style> <style=cStack>(+12% per stack)</style>, <style=cIsDamage>+6% attack speed</style> <style=cStack>(+6% per stack)</style>.",
                LoreEn = "Medium rare. Always.",
                NameRu = "Бифштекс",
                PickupRu = "+12% макс. здоровья, +6% скорости атаки.",
                DescRu = "<style=cIsHealing>+12% максимального здоровья</style> <style=cStack>(+12% за каждый)</style>, <style=cIsDamage>+6% скорости атаки</style> <style=cStack>(+6% за каждый)</style>.",
                LoreRu = "С кровью. Всегда.",
            },
            new ItemSpec
            {
                Id = ZId.StoneBlood, Key = "STONE_BLOOD", IconFile = "stone_blood.png", ModelFile = "stone_blood.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f2a37f", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Armor, 0, 8, 0, 0, 0),
                    new Eff(EffectKind.Dr, 2, 0.08f, 0, 0, 0),
                },
                NameEn = "Stone Blood",
                PickupEn = "+8 armor. Below 50% HP: -8% damage taken. Radiation +1.",
                DescEn = "<style=cIsHealing>+8 armor</style> <style=cStack>(+8 per stack)</style>. While below 50% health: Take <style=cIsHealing>8%</style> less damage <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Black stone that sweats red.",
                NameRu = "Кровь камня",
                PickupRu = "+8 брони. Здоровье ниже 50%: -8% получаемого урона. Радиация +1.",
                DescRu = "<style=cIsHealing>+8 брони</style> <style=cStack>(+8 за каждый)</style>. Пока здоровья меньше 50%: Получаемый урон снижен на <style=cIsHealing>8%</style> <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Чёрный камень, потеющий красным.",
            },
            new ItemSpec
            {
                Id = ZId.FlowerBud, Key = "FLOWER_BUD", IconFile = "flower_bud.png", ModelFile = "flower_bud.zam",
                Tier = ItemTier.Tier3, Rad = 1, ColorHex = "#f29850", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Regen, 1, 3, 0, 0, 0),
                    new Eff(EffectKind.Hp, 0, 0.20f, 0, 0, 0),
                    new Eff(EffectKind.StageBarrier, 0, 0.20f, 0, 0, 0),
                    new Eff(EffectKind.PulseHeal, 0, 6, 0.03f, 0, 0),
                },
                NameEn = "Flower Bud",
                PickupEn = "Unhurt for 5s: +3 HP/s regen. +20% max HP. Stage start: barrier of 20% max HP. Every 6s: heal 3% max HP. Radiation +1.",
                DescEn = "While you take no damage: <style=cIsHealing>+3 base health regeneration</style> <style=cStack>(+3 per stack)</style>. <style=cIsHealing>+20% maximum health</style> <style=cStack>(+20% per stack)</style>. Start every stage with a barrier worth <style=cIsHealing>20%</style> of your maximum health <style=cStack>(+20% per stack)</style>. Every 6 seconds, heal for <style=cIsHealing>3%</style> of your maximum health <style=cStack>(+3% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A bud that never opens. It is waiting for someone it trusts.",
                NameRu = "Бутон",
                PickupRu = "Без урона 5 с: +3 ХП/с регенерации. +20% макс. здоровья. Начало уровня: барьер 20% макс. здоровья. Каждые 6 с: лечит на 3% макс. здоровья. Радиация +1.",
                DescRu = "Пока вы не получаете урон: <style=cIsHealing>+3 к базовой регенерации</style> <style=cStack>(+3 за каждый)</style>. <style=cIsHealing>+20% максимального здоровья</style> <style=cStack>(+20% за каждый)</style>. В начале каждого уровня вы получаете барьер в <style=cIsHealing>20%</style> максимального здоровья <style=cStack>(+20% за каждый)</style>. Каждые 6 сек. вы лечитесь на <style=cIsHealing>3%</style> максимального здоровья <style=cStack>(+3% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Бутон, который не раскрывается. Он ждёт того, кому доверяет.",
            },
            new ItemSpec
            {
                Id = ZId.Goldfish, Key = "GOLDFISH", IconFile = "goldfish.png", ModelFile = "goldfish.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#f27809", Tags = new[] { "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Luck, 0, 0.4f, 0, 0, 0),
                    new Eff(EffectKind.HitGold, 0, 0.1f, 3, 0, 0),
                },
                NameEn = "Goldfish",
                PickupEn = "+0.4 luck. On hit: 10% chance to gain $3. Radiation +1.",
                DescEn = "<style=cIsUtility>+0.4 luck</style> <style=cStack>(+0.4 per stack)</style>. <style=cIsUtility>10%</style> chance on hit to gain <style=cIsUtility>$3</style> (scales with difficulty) <style=cStack>(+10% chance per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Make a wish. The Zone listens, and sometimes pays.",
                NameRu = "Золотая рыбка",
                PickupRu = "+0.4 удачи. При попадании: 10% шанс получить $3. Радиация +1.",
                DescRu = "<style=cIsUtility>+0.4 удачи</style> <style=cStack>(+0.4 за каждый)</style>. Шанс <style=cIsUtility>10%</style> при попадании получить <style=cIsUtility>$3</style> (растёт со сложностью) <style=cStack>(+10% шанса за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Загадайте желание. Зона слушает и иногда платит.",
            },
            new ItemSpec
            {
                Id = ZId.Crown, Key = "CROWN", IconFile = "crown.png", ModelFile = "crown.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#91bdf2", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dmg, 3, 0.15f, 0, 0, 0),
                    new Eff(EffectKind.Armor, 0, 12, 0, 0, 0),
                },
                NameEn = "Crown",
                PickupEn = "Above 90% HP: +15% damage. +12 armor. Radiation +1.",
                DescEn = "While above 90% health: <style=cIsDamage>+15% damage</style> <style=cStack>(+15% per stack)</style>. <style=cIsHealing>+12 armor</style> <style=cStack>(+12 per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A graphite crown. Heavy, and lighter than it should be.",
                NameRu = "Корона",
                PickupRu = "Здоровье выше 90%: +15% урона. +12 брони. Радиация +1.",
                DescRu = "Пока здоровья больше 90%: <style=cIsDamage>+15% урона</style> <style=cStack>(+15% за каждый)</style>. <style=cIsHealing>+12 брони</style> <style=cStack>(+12 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Графитовая корона. Тяжёлая, но легче, чем должна быть.",
            },
            new ItemSpec
            {
                Id = ZId.Gravi, Key = "GRAVI", IconFile = "gravi.png", ModelFile = "gravi.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#9de4f2", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Armor, 0, 6, 0, 0, 0),
                    new Eff(EffectKind.PulsePull, 0, 10, 10, 5, 0),
                },
                NameEn = "Gravi",
                PickupEn = "+6 armor. Every 10s: pulls enemies within 10 m toward you. Radiation +1.",
                DescEn = "<style=cIsHealing>+6 armor</style> <style=cStack>(+6 per stack)</style>. Every 10 seconds, pull enemies within 10 m toward you.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A bit of nothing that has weight.",
                NameRu = "Грави",
                PickupRu = "+6 брони. Каждые 10 с: притягивает врагов в 10 м. Радиация +1.",
                DescRu = "<style=cIsHealing>+6 брони</style> <style=cStack>(+6 за каждый)</style>. Каждые 10 сек. притягивает врагов в радиусе 10 м к вам.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Кусочек ничего, у которого есть вес.",
            },
            new ItemSpec
            {
                Id = ZId.Flytrap, Key = "FLYTRAP", IconFile = "flytrap.png", ModelFile = "flytrap.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#f2ae64", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.RetDebuff, 0, 0.3f, 2.5f, 6, 4),
                    new Eff(EffectKind.Armor, 0, 6, 0, 0, 0),
                },
                NameEn = "Flytrap",
                PickupEn = "When hit: 30% chance to stun the attacker for 2.5s. +6 armor.",
                DescEn = "When hit: <style=cIsUtility>30%</style> chance to stun the attacker for 2.5 seconds (at most once every 4 seconds) <style=cStack>(+30% chance per stack)</style>. <style=cIsHealing>+6 armor</style> <style=cStack>(+6 per stack)</style>.",
                LoreEn = "It looks like a hedgehog, and it eats like a flower.",
                NameRu = "Мухоловка",
                PickupRu = "Когда бьют вас: 30% шанс оглушить напавшего на 2.5 с. +6 брони.",
                DescRu = "При получении удара: шанс <style=cIsUtility>30%</style> оглушить напавшего на 2.5 сек. (не чаще раза в 4 сек.) <style=cStack>(+30% шанса за каждый)</style>. <style=cIsHealing>+6 брони</style> <style=cStack>(+6 за каждый)</style>.",
                LoreRu = "Выглядит как ёж, а питается как цветок.",
            },
            new ItemSpec
            {
                Id = ZId.Jellyfish, Key = "JELLYFISH", IconFile = "jellyfish.png", ModelFile = "jellyfish.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f28d5d", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulseDebuff, 0, 10, 12, 2.5f, 2),
                    new Eff(EffectKind.Regen, 0, 0.4f, 0, 0, 0),
                },
                NameEn = "Jellyfish",
                PickupEn = "Every 10s: enemies within 12 m are weakened. +0.4 HP/s regen. Radiation +1.",
                DescEn = "Every 10 seconds, enemies within 12 m are weakened for 2.5 seconds. <style=cIsHealing>+0.4 base health regeneration</style> <style=cStack>(+0.4 per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It floats above the ground, and the ground gives way.",
                NameRu = "Медуза",
                PickupRu = "Каждые 10 с: враги в 12 м ослаблены. +0.4 ХП/с регенерации. Радиация +1.",
                DescRu = "Каждые 10 сек. враги в радиусе 12 м слабеют на 2.5 сек. <style=cIsHealing>+0.4 к базовой регенерации</style> <style=cStack>(+0.4 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Она плывёт над землёй, и земля прогибается.",
            },
            new ItemSpec
            {
                Id = ZId.Nightstar, Key = "NIGHTSTAR", IconFile = "nightstar.png", ModelFile = "nightstar.zam",
                Tier = ItemTier.Tier3, Rad = 2, ColorHex = "#f29700", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulseBlast, 0, 5, 3.5f, 14, 0),
                    new Eff(EffectKind.Dmg, 0, 0.1f, 0, 0, 0),
                    new Eff(EffectKind.Move, 1, 0.1f, 0, 0, 0),
                },
                NameEn = "Night Star",
                PickupEn = "Every 5s: damages nearby enemies (350% dmg, 14 m). +10% damage, +10% move speed. Radiation +2.",
                DescEn = "Every 5 seconds, damage all enemies within 14 m for <style=cIsDamage>350% damage</style> <style=cStack>(+350% per stack)</style>. <style=cIsDamage>+10% damage</style> <style=cStack>(+10% per stack)</style>. While you take no damage: <style=cIsUtility>+10% movement speed</style> <style=cStack>(+10% per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "It rises when the sun goes down. Stalkers say it is looking for its twin.",
                NameRu = "Ночная звезда",
                PickupRu = "Каждые 5 с: урон врагам рядом (350% урона, 14 м). +10% урона, +10% скорости бега. Радиация +2.",
                DescRu = "Каждые 5 сек. наносит всем врагам в радиусе 14 м <style=cIsDamage>350% урона</style> <style=cStack>(+350% за каждый)</style>. <style=cIsDamage>+10% урона</style> <style=cStack>(+10% за каждый)</style>. Пока вы не получаете урон: <style=cIsUtility>+10% скорости передвижения</style> <style=cStack>(+10% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Восходит, когда садится солнце. Сталкеры говорят, она ищет близняшку.",
            },
            new ItemSpec
            {
                Id = ZId.Pebble, Key = "PEBBLE", IconFile = "pebble.png", ModelFile = "pebble.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#f2e37f", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Armor, 0, 4, 0, 0, 0),
                    new Eff(EffectKind.Res, 0, 0.3f, 0, 0, 3),
                },
                NameEn = "Pebble",
                PickupEn = "+4 armor. -30% fall and environmental damage taken.",
                DescEn = "<style=cIsHealing>+4 armor</style> <style=cStack>(+4 per stack)</style>. Take <style=cIsHealing>30%</style> less environmental and fall damage <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "An ordinary pebble. Almost.",
                NameRu = "Галька",
                PickupRu = "+4 брони. -30% урона от падений и среды.",
                DescRu = "<style=cIsHealing>+4 брони</style> <style=cStack>(+4 за каждый)</style>. Вы получаете на <style=cIsHealing>30%</style> меньше урона от окружающей среды и падения <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "Обычная галька. Почти.",
            },
            new ItemSpec
            {
                Id = ZId.MagicCube, Key = "MAGIC_CUBE", IconFile = "magic_cube.png", ModelFile = "magic_cube.zam",
                Tier = ItemTier.Tier3, Rad = 1, ColorHex = "#f28f56", Tags = new[] { "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Luck, 0, 1, 0, 0, 0),
                    new Eff(EffectKind.Crit, 0, 0.15f, 0, 0, 0),
                },
                NameEn = "Magic Cube",
                PickupEn = "+1 luck, +15% crit chance. Radiation +1.",
                DescEn = "<style=cIsUtility>+1 luck</style> <style=cStack>(+1 per stack)</style>, <style=cIsDamage>+15% critical strike chance</style> <style=cStack>(+15% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Twist it right and the Zone changes sides.",
                NameRu = "Кубик-рубик",
                PickupRu = "+1 удачи, +15% шанса крита. Радиация +1.",
                DescRu = "<style=cIsUtility>+1 удачи</style> <style=cStack>(+1 за каждый)</style>, <style=cIsDamage>+15% шанса критического удара</style> <style=cStack>(+15% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Повернёшь как надо, и Зона перейдёт на твою сторону.",
            },
            new ItemSpec
            {
                Id = ZId.BrokenRock, Key = "BROKEN_ROCK", IconFile = "broken_rock.png", ModelFile = "broken_rock.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#f28a6b", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Armor, 0, 12, 0, 0, 0),
                    new Eff(EffectKind.Dr, 7, 0.10f, 0, 0, 0),
                },
                NameEn = "Broken Rock",
                PickupEn = "+12 armor. For 3s after a hit: -10% damage taken. Radiation +1.",
                DescEn = "<style=cIsHealing>+12 armor</style> <style=cStack>(+12 per stack)</style>. For 3 seconds after taking damage: Take <style=cIsHealing>10%</style> less damage <style=cStack>(increases hyperbolically)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Two halves that never quite fit and never quite part.",
                NameRu = "Битый камень",
                PickupRu = "+12 брони. 3 с после удара: -10% получаемого урона. Радиация +1.",
                DescRu = "<style=cIsHealing>+12 брони</style> <style=cStack>(+12 за каждый)</style>. В течение 3 секунд после получения урона: Получаемый урон снижен на <style=cIsHealing>10%</style> <style=cStack>(растёт гиперболически)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Две половины, которые никогда не сходятся и никогда не расстаются.",
            },
            new ItemSpec
            {
                Id = ZId.Whirlwind, Key = "WHIRLWIND", IconFile = "whirlwind.png", ModelFile = "whirlwind.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f2c375", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.PulsePull, 0, 10, 8, -6, 0),
                    new Eff(EffectKind.Armor, 0, 4, 0, 0, 0),
                },
                NameEn = "Whirlwind",
                PickupEn = "Every 10s: throws enemies within 8 m away. +4 armor. Radiation +1.",
                DescEn = "Every 10 seconds, push enemies within 8 m away from you. <style=cIsHealing>+4 armor</style> <style=cStack>(+4 per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "A breath of wind locked in a sponge.",
                NameRu = "Вихрь",
                PickupRu = "Каждые 10 с: отбрасывает врагов в 8 м. +4 брони. Радиация +1.",
                DescRu = "Каждые 10 сек. отбрасывает врагов в радиусе 8 м от вас. <style=cIsHealing>+4 брони</style> <style=cStack>(+4 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Дуновение ветра, запертое в губке.",
            },
            new ItemSpec
            {
                Id = ZId.Spring, Key = "SPRING", IconFile = "spring.png", ModelFile = "spring.zam",
                Tier = ItemTier.Tier2, Rad = 2, ColorHex = "#9df2cf", Tags = new[] { "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Jump, 0, 0.3f, 0, 0, 0),
                    new Eff(EffectKind.Jumps, 0, 1, 0, 0, 0),
                },
                NameEn = "Spring",
                PickupEn = "+30% jump height, +1 extra jump. Radiation +2.",
                DescEn = "<style=cIsUtility>+30% jump height</style> <style=cStack>(+30% per stack)</style>, <style=cIsUtility>+1 extra jump</style> <style=cStack>(+1 per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Compress it, and the whole Zone flexes.",
                NameRu = "Пружина",
                PickupRu = "+30% высоты прыжка, +1 доп. прыжок. Радиация +2.",
                DescRu = "<style=cIsUtility>+30% высоты прыжка</style> <style=cStack>(+30% за каждый)</style>, <style=cIsUtility>+1 дополнительный прыжок</style> <style=cStack>(+1 за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Сожмёшь её, и вся Зона прогнётся.",
            },
            new ItemSpec
            {
                Id = ZId.StoneHeart, Key = "STONE_HEART", IconFile = "stone_heart.png", ModelFile = "stone_heart.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#d9f29b", Tags = new[] { "Healing" },
                Fx = new[]
                {
                    new Eff(EffectKind.Hp, 0, 0.10f, 0, 0, 0),
                    new Eff(EffectKind.Armor, 0, 3, 0, 0, 0),
                },
                NameEn = "Stone Heart",
                PickupEn = "+10% max HP, +3 armor.",
                DescEn = "<style=cIsHealing>+10% maximum health</style> <style=cStack>(+10% per stack)</style>, <style=cIsHealing>+3 armor</style> <style=cStack>(+3 per stack)</style>.",
                LoreEn = "It beats once a year. Stalkers have learned to keep time by it.",
                NameRu = "Каменное сердце",
                PickupRu = "+10% макс. здоровья, +3 брони.",
                DescRu = "<style=cIsHealing>+10% максимального здоровья</style> <style=cStack>(+10% за каждый)</style>, <style=cIsHealing>+3 брони</style> <style=cStack>(+3 за каждый)</style>.",
                LoreRu = "Бьётся раз в год. Сталкеры научились сверять по ней время.",
            },
            new ItemSpec
            {
                Id = ZId.Rosin, Key = "ROSIN", IconFile = "rosin.png", ModelFile = "rosin.zam",
                Tier = ItemTier.Tier1, Rad = 0, ColorHex = "#f2a343", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.HitDebuff, 0, 0.15f, 2.5f, 0, 0),
                    new Eff(EffectKind.Armor, 0, 3, 0, 0, 0),
                },
                NameEn = "Rosin",
                PickupEn = "On hit: 15% chance to slow the enemy for 2.5s. +3 armor.",
                DescEn = "<style=cIsUtility>15%</style> chance on hit to slow the enemy for 2.5 seconds <style=cStack>(+15% chance per stack)</style>. <style=cIsHealing>+3 armor</style> <style=cStack>(+3 per stack)</style>.",
                LoreEn = "Sticky, amber and warm. Whatever it touches stays touched.",
                NameRu = "Канифоль",
                PickupRu = "При попадании: 15% шанс замедлить врага на 2.5 с. +3 брони.",
                DescRu = "Шанс <style=cIsUtility>15%</style> при попадании замедлить врага на 2.5 сек <style=cStack>(+15% шанса за каждый)</style> <style=cIsHealing>+3 брони</style> <style=cStack>(+3 за каждый)</style>.",
                LoreRu = "Липкая, янтарная и тёплая. Всё, чего она касается, остаётся приклеенным.",
            },
            new ItemSpec
            {
                Id = ZId.Wrenched, Key = "WRENCHED", IconFile = "wrenched.png", ModelFile = "wrenched.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#f2754d", Tags = new[] { "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dodge, 0, 0.08f, 4, 0, 0),
                    new Eff(EffectKind.Move, 0, 0.05f, 0, 0, 0),
                },
                NameEn = "Wrenched",
                PickupEn = "8% chance to dodge a hit (once per 4s). +5% move speed. Radiation +1.",
                DescEn = "<style=cIsUtility>8%</style> chance to avoid a hit completely, at most once every 4 seconds <style=cStack>(increases hyperbolically)</style>. <style=cIsUtility>+5% movement speed</style> <style=cStack>(+5% per stack)</style>.\n\n" + "<style=cDeath>Radiation +1</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "Cold in the heat and warm in the cold. Physics gave up.",
                NameRu = "Выверт",
                PickupRu = "8% шанс уклониться от удара (раз в 4 с). +5% скорости бега. Радиация +1.",
                DescRu = "Шанс <style=cIsUtility>8%</style> полностью избежать удара, не чаще раза в 4 сек <style=cStack>(растёт гиперболически)</style> <style=cIsUtility>+5% скорости передвижения</style> <style=cStack>(+5% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +1</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Холодный в жару и тёплый в холод. Физика отказалась спорить.",
            },
            new ItemSpec
            {
                Id = ZId.WeirdBall, Key = "WEIRD_BALL", IconFile = "weird_ball.png", ModelFile = "weird_ball.zam",
                Tier = ItemTier.Boss, Rad = 0, ColorHex = "#f24a2d", Tags = new[] { "Healing", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.Dr, 5, 0.3f, 0, 0, 0),
                    new Eff(EffectKind.Armor, 5, 30, 0, 0, 0),
                    new Eff(EffectKind.Regen, 5, 2.5f, 0, 0, 0),
                    new Eff(EffectKind.Move, 0, 0.12f, 0, 0, 0),
                },
                NameEn = "Weird Ball",
                PickupEn = "Standing still: -30% damage taken, +30 armor, +2.5 HP/s regen. +12% move speed.",
                DescRu = "Пока вы стоите на месте: Получаемый урон снижен на <style=cIsHealing>30%</style> <style=cStack>(растёт гиперболически)</style>. Пока вы стоите на месте: <style=cIsHealing>+30 брони</style> <style=cStack>(+30 за каждый)</style>, <style=cIsHealing>+2.5 к базовой регенерации</style> <style=cStack>(+2.5 за каждый)</style>. <style=cIsUtility>+12% скорости передвижения</style> <style=cStack>(+12% за каждый)</style>.",
                DescEn = "While standing still: Take <style=cIsHealing>30%</style> less damage <style=cStack>(increases hyperbolically)</style>. While standing still: <style=cIsHealing>+30 armor</style> <style=cStack>(+30 per stack)</style>, <style=cIsHealing>+2.5 base health regeneration</style> <style=cStack>(+2.5 per stack)</style>. <style=cIsUtility>+12% movement speed</style> <style=cStack>(+12% per stack)</style>.",
                LoreEn = "A child's ball, unexpectedly heavy. Bullets seem to lose interest in whoever holds it.",
                NameRu = "Странный мяч",
                PickupRu = "На месте: -30% получаемого урона, +30 брони, +2.5 ХП/с регенерации. +12% скорости бега.",
                LoreRu = "Детский мячик, неожиданно тяжёлый. Пули теряют интерес к тому, кто его держит.",
            },
            new ItemSpec
            {
                Id = ZId.WeirdMirror, Key = "WEIRD_MIRROR", IconFile = "weird_mirror.png", ModelFile = "weird_mirror.zam",
                Tier = ItemTier.Boss, Rad = 0, ColorHex = "#a9bccd", Tags = new[] { "Healing", "Damage", "Utility" },
                Fx = new[]
                {
                    new Eff(EffectKind.RetZap, 0, 1, 4, 2, 1.5f),
                    new Eff(EffectKind.Dodge, 0, 0.15f, 5, 0, 0),
                    new Eff(EffectKind.DrBig, 0, 0.40f, 0.2f, 0, 0),
                },
                NameEn = "Weird Mirror",
                PickupEn = "When hit: strikes the attacker with lightning (400% dmg, once per 1.5s). 15% chance to dodge a hit (once per 5s). Hits over 20% max HP deal 40% less.",
                DescEn = "When hit: <style=cIsDamage>100%</style> chance to strike the attacker with lightning for <style=cIsDamage>400% damage</style>, chaining to 2 more (at most once every 1.5 seconds) <style=cStack>(+100% chance per stack)</style>. <style=cIsUtility>15%</style> chance to avoid a hit completely, at most once every 5 seconds <style=cStack>(increases hyperbolically)</style>. Hits that deal more than <style=cIsHealing>20%</style> of your maximum health are reduced by <style=cIsHealing>40%</style> <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "It shows only fog. Something stands behind the fog, and it very much wants out.",
                NameRu = "Странное зеркало",
                PickupRu = "Когда бьют вас: бьёт напавшего молнией (400% урона, раз в 1.5 с). 15% шанс уклониться от удара (раз в 5 с). Удары сильнее 20% макс. здоровья слабее на 40%.",
                DescRu = "При получении удара: шанс <style=cIsDamage>100%</style> ударить напавшего молнией на <style=cIsDamage>400% урона</style>, перескакивая ещё на 2 целей (не чаще раза в 1.5 сек.) <style=cStack>(+100% шанса за каждый)</style>. Шанс <style=cIsUtility>15%</style> полностью избежать удара, не чаще раза в 5 сек <style=cStack>(растёт гиперболически)</style> Удары, наносящие больше <style=cIsHealing>20%</style> вашего максимального здоровья, ослабляются на <style=cIsHealing>40%</style> <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "Он показывает только туман. За туманом кто-то стоит, и этот кто-то очень хочет выйти.",
            },
            new ItemSpec
            {
                Id = ZId.ChimeraHeart, Key = "CHIMERA_HEART", IconFile = "chimera_heart.png", ModelFile = "chimera_heart.zam",
                Tier = ItemTier.Boss, Rad = 2, ColorHex = "#f2887b", Tags = new[] { "Healing", "Damage" },
                Fx = new[]
                {
                    new Eff(EffectKind.CheatDeath, 0, 150, 0.6f, 3, 0),
                    new Eff(EffectKind.Dmg, 2, 0.30f, 0, 0, 0),
                    new Eff(EffectKind.Atk, 2, 0.25f, 0, 0, 0),
                    new Eff(EffectKind.Lifesteal, 0, 0.05f, 0, 0, 0),
                },
                NameEn = "Heart of a Shadow Chimera",
                PickupEn = "Survive a lethal hit (once per 150s): heal 60%, invulnerable 3s. Below 50% HP: +30% damage, +25% attack speed. Heal 5% of damage dealt. Radiation +2.",
                DescEn = "A lethal hit is negated instead: heal for <style=cIsHealing>60%</style> of your maximum health and become invulnerable for 3 seconds (recharges in 150 seconds) <style=cStack>(recharge time divided by stack count)</style>. While below 50% health: <style=cIsDamage>+30% damage</style> <style=cStack>(+30% per stack)</style>, <style=cIsDamage>+25% attack speed</style> <style=cStack>(+25% per stack)</style>. Heal for <style=cIsHealing>5%</style> of the damage you deal <style=cStack>(+5% per stack)</style>.\n\n" + "<style=cDeath>Radiation +2</style> <style=cStack>(net radiation slowly irradiates you: each point takes up to 2.5% of your maximum health, at most 60%)</style>",
                LoreEn = "You have lived this moment dozens of times and never remembered how it ended.",
                NameRu = "Сердце измождённой химеры",
                PickupRu = "Переживаете смертельный удар (раз в 150 с): лечение 60%, неуязвимость 3 с. Здоровье ниже 50%: +30% урона, +25% скорости атаки. Лечит на 5% от нанесённого урона. Радиация +2.",
                DescRu = "Смертельный удар не засчитывается: вы лечитесь на <style=cIsHealing>60%</style> максимального здоровья и неуязвимы 3 сек. (перезарядка 150 сек.) <style=cStack>(перезарядка делится на число предметов)</style>. Пока здоровья меньше 50%: <style=cIsDamage>+30% урона</style> <style=cStack>(+30% за каждый)</style>, <style=cIsDamage>+25% скорости атаки</style> <style=cStack>(+25% за каждый)</style>. Вы лечитесь на <style=cIsHealing>5%</style> от нанесённого урона <style=cStack>(+5% за каждый)</style>.\n\n" + "<style=cDeath>Радиация +2</style> <style=cStack>(итоговая радиация постепенно облучает вас: каждое очко отнимает до 2.5% максимального здоровья, не более 60%)</style>",
                LoreRu = "Вы проживали этот момент десятки раз и так и не запомнили, чем он кончился.",
            },

            // ---------- Radiation Sickness debuff ----------
            new ItemSpec
            {
                Id = ZId.RadiationSickness, Key = "RADIATION_SICKNESS", IconFile = "radiation_sickness.png",
                ModelFile = "",
                Tier = ItemTier.NoTier, Rad = 0, ColorHex = "#8cff3a",
                Fx = new Eff[0],
                Tags = new[] { "CannotSteal", "CannotDuplicate", "BrotherBlacklist" },
                NameEn = "Radiation Sickness",
                PickupEn = "Each stack: -1% max HP (irradiated). Builds up while your artifacts irradiate you.",
                DescEn = "<style=cDeath>Each stack irradiates 1% of your maximum health.</style> The dose builds up while your artifacts give you net radiation (2.5% per point, at most 60%) and washes out when you are protected. 40% of it clears at the start of every stage.",
                LoreEn = "The counter is quiet now. Your body is not.",
                NameRu = "Лучевая болезнь",
                PickupRu = "Каждый стак: -1% макс. здоровья (облучение). Растёт, пока артефакты облучают вас.",
                DescRu = "<style=cDeath>Каждый стак облучает 1% вашего максимального здоровья.</style> Доза растёт, пока артефакты дают вам итоговую радиацию (2.5% за очко, не более 60%), и вымывается, когда вы защищены. В начале каждого этапа 40% дозы рассеивается.",
                LoreRu = "Счётчик теперь молчит. Тело — нет.",
            },
        };
    }
}
