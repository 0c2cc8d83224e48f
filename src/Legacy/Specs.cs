/*
 * Holds a static table of artifact definitions, one entry per item, for whatever code registers
 * the items and builds their text and assets. Each entry joins a ZoneItemId to a text key, icon
 * and model file names, a RoR2 ItemTier, a radiation value, a hex colour, tag names, and English
 * and Russian strings for name, pickup line, description and lore. Every string is a fixed
 * literal, so nothing here reads game state. The descriptions use RoR2 rich-text style names such
 * as cIsDamage, cIsHealing and cStack, so each item's numbers appear both in its text and wherever
 * its effects are applied.
 */
using RoR2;

namespace ZoneArtifacts.Legacy
{
    /// <summary>
    /// All artifact definitions.
    /// </summary>
    internal static class Specs
    {
        /// <summary>
        /// Entries run in tier order: three Tier1, eight Tier2, seven Tier3 and four Lunar,
        /// twenty-two in all. Each Id and each Key appears only once. readonly stops the array from
        /// being replaced, but its elements can still be reassigned. The static initializer builds
        /// the whole table the first time Specs is touched. Nothing here sorts or deduplicates
        /// entries, so a new entry keeps its position in the array, and a second entry with the
        /// same Id stays in as well.
        /// </summary>
        public static readonly ItemSpec[] All = new[]
        {
            new ItemSpec
            {
                // In every entry, IconFile and ModelFile are the Key in lower case plus .png or
                // .zam, so WEIRD_FLOWER pairs with weird_flower.png. Rad holds both radiation and
                // resistance. A positive value goes with a "Radiation +N" trailer, a negative one
                // with "Radiation resistance N", and Rad 0 has no trailer. As written, Battery (1)
                // plus Static (2) plus Bubble (-2) gives a net of 1, which the trailer says costs
                // 3% attack speed. The trailer text does not follow Rad, so changing Rad also
                // means editing DescEn and DescRu.
                Id = ZoneItemId.Battery, Key = "BATTERY", IconFile = "battery.png", ModelFile = "battery.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#e8c33a", Tags = new[] { "Utility", "Damage" },
                NameEn = "Battery", PickupEn = "Move faster. Sometimes discharge chain lightning.",
                DescEn = "Increase <style=cIsUtility>movement speed</style> by <style=cIsUtility>8%</style> <style=cStack>(+8% per stack)</style>. <style=cIsDamage>7%</style> <style=cStack>(+7% per stack)</style> chance on hit to discharge <style=cIsDamage>chain lightning</style> for <style=cIsDamage>60% damage</style>.\n\n<style=cDeath>Radiation +1</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "It hums in your pocket like a trapped insect. The charge never runs out, and no instrument can say why.",
                NameRu = "Батарейка", PickupRu = "Бег быстрее. Иногда бьёт цепной молнией.",
                DescRu = "Увеличивает <style=cIsUtility>скорость передвижения</style> на <style=cIsUtility>8%</style> <style=cStack>(+8% за каждый)</style>. Шанс <style=cIsDamage>7%</style> <style=cStack>(+7% за каждый)</style> при попадании выпустить <style=cIsDamage>цепную молнию</style> на <style=cIsDamage>60% урона</style>.\n\n<style=cDeath>Радиация +1</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "Она гудит в кармане, как пойманное насекомое. Заряд не кончается, и ни один прибор не может объяснить почему.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Crystal, Key = "CRYSTAL", IconFile = "crystal.png", ModelFile = "crystal.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#ff7a3d", Tags = new[] { "Utility" },
                NameEn = "Crystal", PickupEn = "Gain armor and resist burning.",
                DescEn = "Gain <style=cIsHealing>6 armor</style> <style=cStack>(+6 per stack)</style>. Take <style=cIsHealing>25%</style> less <style=cIsDamage>burn damage</style> <style=cStack>(increases hyperbolically)</style>.\n\n<style=cDeath>Radiation +1</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "Warm to the touch even in January. Stalkers keep it close when the Zone starts to smoulder.",
                NameRu = "Кристалл", PickupRu = "Больше брони и стойкость к огню.",
                DescRu = "Даёт <style=cIsHealing>6 брони</style> <style=cStack>(+6 за каждый)</style>. Вы получаете на <style=cIsHealing>25%</style> меньше <style=cIsDamage>урона от горения</style> <style=cStack>(растёт гиперболически)</style>.\n\n<style=cDeath>Радиация +1</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "Тёплый на ощупь даже в январе. Сталкеры держат его при себе, когда Зона начинает тлеть.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Cavity, Key = "CAVITY", IconFile = "cavity.png", ModelFile = "cavity.zam",
                Tier = ItemTier.Tier1, Rad = 1, ColorHex = "#c9573a", Tags = new[] { "Healing" },
                NameEn = "Cavity", PickupEn = "More health and resist bleeding.",
                DescEn = "Increase <style=cIsHealing>maximum health</style> by <style=cIsHealing>8%</style> <style=cStack>(+8% per stack)</style>. Gain <style=cIsHealing>+0.5 base health regeneration</style> <style=cStack>(+0.5 per stack)</style>. Take <style=cIsHealing>30%</style> less <style=cIsDamage>bleed damage</style> <style=cStack>(increases hyperbolically)</style>.\n\n<style=cDeath>Radiation +1</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "A hollow where something used to be. Wounds close faster around it, as if it were hungry for them.",
                NameRu = "Полость", PickupRu = "Больше здоровья и стойкость к кровотечению.",
                DescRu = "Увеличивает <style=cIsHealing>максимальное здоровье</style> на <style=cIsHealing>8%</style> <style=cStack>(+8% за каждый)</style>. Даёт <style=cIsHealing>+0.5 к базовой регенерации</style> <style=cStack>(+0.5 за каждый)</style>. Вы получаете на <style=cIsHealing>30%</style> меньше <style=cIsDamage>урона от кровотечения</style> <style=cStack>(растёт гиперболически)</style>.\n\n<style=cDeath>Радиация +1</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "Пустота там, где раньше что-то было. Раны затягиваются вокруг неё быстрее, словно она их жаждет.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Bubble, Key = "BUBBLE", IconFile = "bubble.png", ModelFile = "bubble.zam",
                Tier = ItemTier.Tier2, Rad = -2, ColorHex = "#4fd1a5", Tags = new[] { "Healing", "Utility" },
                NameEn = "Bubble", PickupEn = "Resist radiation. Gain a barrier when badly hurt.",
                DescEn = "Falling below <style=cIsHealth>50% health</style> grants a <style=cIsHealing>temporary barrier</style> for <style=cIsHealing>12%</style> of maximum health <style=cStack>(+12% per stack)</style>. Recharges after 15 seconds.\n\n<style=cIsHealing>Radiation resistance 2</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "A film as thin as soap, and as stubborn as a pressure vessel. When it bursts, the stalker is usually already somewhere else.",
                NameRu = "Пузырь", PickupRu = "Защита от радиации. Барьер при тяжёлых ранах.",
                DescRu = "При падении ниже <style=cIsHealth>50% здоровья</style> даёт <style=cIsHealing>временный барьер</style> на <style=cIsHealing>12%</style> максимального здоровья <style=cStack>(+12% за каждый)</style>. Перезарядка 15 с.\n\n<style=cIsHealing>Сопротивление радиации 2</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Плёнка тонкая, как мыльная, и упрямая, как сосуд под давлением. Когда она лопается, сталкер обычно уже в другом месте.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Frost, Key = "FROST", IconFile = "frost.png", ModelFile = "frost.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#7fd4ff", Tags = new[] { "Healing", "Utility" },
                NameEn = "Frost", PickupEn = "Heal better. Chill enemies you hit.",
                DescEn = "Receive <style=cIsHealing>12%</style> more <style=cIsHealing>healing</style> <style=cStack>(+12% per stack)</style>. Gain <style=cIsHealing>5 armor</style> <style=cStack>(+5 per stack)</style>. <style=cIsDamage>15%</style> <style=cStack>(+15% per stack)</style> chance on hit to <style=cIsUtility>chill</style> the enemy, slowing it for 3 seconds.",
                LoreEn = "Crystals grow on its icy crust while you watch. Hold it long enough and your own pulse starts to feel slow.",
                NameRu = "Мороз", PickupRu = "Лучшее лечение. Охлаждает врагов при ударе.",
                DescRu = "Вы получаете на <style=cIsHealing>12%</style> больше <style=cIsHealing>лечения</style> <style=cStack>(+12% за каждый)</style>. Даёт <style=cIsHealing>5 брони</style> <style=cStack>(+5 за каждый)</style>. Шанс <style=cIsDamage>15%</style> <style=cStack>(+15% за каждый)</style> при попадании <style=cIsUtility>охладить</style> врага, замедлив его на 3 с.",
                LoreRu = "Кристаллы растут на ледяной корке прямо на глазах. Подержи его подольше, и собственный пульс покажется медленным.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Static, Key = "STATIC", IconFile = "static.png", ModelFile = "static.zam",
                Tier = ItemTier.Tier2, Rad = 2, ColorHex = "#b48cff", Tags = new[] { "Damage", "Utility" },
                NameEn = "Static", PickupEn = "Gain armor. Strike back with lightning when hit.",
                DescEn = "Gain <style=cIsHealing>10 armor</style> <style=cStack>(+10 per stack)</style>. When struck by an enemy, <style=cIsDamage>25%</style> <style=cStack>(+25% per stack)</style> chance to discharge <style=cIsDamage>lightning</style> back at the attacker for <style=cIsDamage>150% damage</style>. Cooldown 1.5 seconds.\n\n<style=cDeath>Radiation +2</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "Every hair on your arm leans toward it. When something hostile comes close, the air tastes of metal.",
                NameRu = "Статик", PickupRu = "Больше брони. Бьёт молнией в ответ на удар.",
                DescRu = "Даёт <style=cIsHealing>10 брони</style> <style=cStack>(+10 за каждый)</style>. Когда враг попадает по вам, шанс <style=cIsDamage>25%</style> <style=cStack>(+25% за каждый)</style> ответить <style=cIsDamage>молнией</style> на <style=cIsDamage>150% урона</style>. Перезарядка 1.5 с.\n\n<style=cDeath>Радиация +2</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "Каждый волосок на руке тянется к нему. Когда рядом появляется враг, воздух отдаёт металлом.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Heart, Key = "HEART", IconFile = "heart.png", ModelFile = "heart.zam",
                Tier = ItemTier.Tier2, Rad = 1, ColorHex = "#ff4d6a", Tags = new[] { "Healing" },
                NameEn = "Heart", PickupEn = "Regenerate faster and pulse with healing.",
                DescEn = "Gain <style=cIsHealing>+0.8 base health regeneration</style> <style=cStack>(+0.8 per stack)</style>. Receive <style=cIsHealing>12%</style> more <style=cIsHealing>healing</style> <style=cStack>(+12% per stack)</style>. Every 6 seconds <style=cIsHealing>heal for 2.5%</style> of maximum health <style=cStack>(+2.5% per stack)</style>.\n\n<style=cDeath>Radiation +1</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "It beats out of time with yours, then slowly falls into step.",
                NameRu = "Сердце", PickupRu = "Быстрее регенерация и пульсирующее лечение.",
                DescRu = "Даёт <style=cIsHealing>+0.8 к базовой регенерации</style> <style=cStack>(+0.8 за каждый)</style>. Вы получаете на <style=cIsHealing>12%</style> больше <style=cIsHealing>лечения</style> <style=cStack>(+12% за каждый)</style>. Каждые 6 с <style=cIsHealing>лечит на 2.5%</style> максимального здоровья <style=cStack>(+2.5% за каждый)</style>.\n\n<style=cDeath>Радиация +1</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "Оно бьётся невпопад с вашим, а потом постепенно подстраивается.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Sun, Key = "SUN", IconFile = "sun.png", ModelFile = "sun.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#ffb627", Tags = new[] { "Healing" },
                NameEn = "Sun", PickupEn = "More health. Recover quickly when out of combat.",
                DescEn = "Increase <style=cIsHealing>maximum health</style> by <style=cIsHealing>10%</style> <style=cStack>(+10% per stack)</style>. Gain <style=cIsHealing>+1 base health regeneration</style> <style=cStack>(+1 per stack)</style>, increased by <style=cIsHealing>+2</style> <style=cStack>(+2 per stack)</style> while you have taken no damage for 5 seconds.",
                LoreEn = "A small, patient dawn. It does not care about the Emission, only that you are still alive.",
                NameRu = "Солнце", PickupRu = "Больше здоровья. Быстро восстанавливает вне боя.",
                DescRu = "Увеличивает <style=cIsHealing>максимальное здоровье</style> на <style=cIsHealing>10%</style> <style=cStack>(+10% за каждый)</style>. Даёт <style=cIsHealing>+1 к базовой регенерации</style> <style=cStack>(+1 за каждый)</style>, а если 5 с вы не получали урон, ещё <style=cIsHealing>+2</style> <style=cStack>(+2 за каждый)</style>.",
                LoreRu = "Маленький терпеливый рассвет. Ему нет дела до Выброса, лишь бы вы остались живы.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.WeirdFlower, Key = "WEIRD_FLOWER", IconFile = "weird_flower.png", ModelFile = "weird_flower.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#e86fd0", Tags = new[] { "Utility" },
                NameEn = "Weird Flower", PickupEn = "Vanish for a while at the start of each stage.",
                DescEn = "At the start of each stage (or when picked up), become <style=cIsUtility>cloaked</style> and <style=cIsUtility>faster</style> for <style=cIsUtility>8 seconds</style> <style=cStack>(+3 seconds per stack)</style>.",
                LoreEn = "After a night beside it, beasts walk past you as if you were a stone.",
                NameRu = "Странный цветок", PickupRu = "В начале каждого этапа вы ненадолго исчезаете.",
                DescRu = "В начале каждого этапа (или при подборе) вы становитесь <style=cIsUtility>невидимым</style> и <style=cIsUtility>быстрее</style> на <style=cIsUtility>8 с</style> <style=cStack>(+3 с за каждый)</style>.",
                LoreRu = "После ночи рядом с ним твари проходят мимо, будто вы камень.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.WeirdPot, Key = "WEIRD_POT", IconFile = "weird_pot.png", ModelFile = "weird_pot.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#a8795a", Tags = new[] { "Healing" },
                NameEn = "Weird Pot", PickupEn = "Heal on kill. Occasionally upsets your stomach.",
                DescEn = "Killing an enemy <style=cIsHealing>heals</style> you for <style=cIsHealing>1.5%</style> of maximum health <style=cStack>(+1.5% per stack)</style>. <style=cDeath>8%</style> chance on kill of an unpleasant side effect: you are <style=cIsUtility>slowed</style> for 2 seconds.",
                LoreEn = "You are never hungry. You are also never quite sure what you just ate.",
                NameRu = "Странный горшок", PickupRu = "Лечит за убийства. Иногда скручивает живот.",
                DescRu = "Убийство врага <style=cIsHealing>лечит</style> вас на <style=cIsHealing>1.5%</style> максимального здоровья <style=cStack>(+1.5% за каждый)</style>. Шанс <style=cDeath>8%</style> при убийстве получить неприятный побочный эффект: вы <style=cIsUtility>замедляетесь</style> на 2 с.",
                LoreRu = "Вы больше не чувствуете голода. И не уверены, что именно только что съели.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.WeirdBolt, Key = "WEIRD_BOLT", IconFile = "weird_bolt.png", ModelFile = "weird_bolt.zam",
                Tier = ItemTier.Tier2, Rad = 0, ColorHex = "#5ec8ff", Tags = new[] { "Utility", "Healing" },
                NameEn = "Weird Bolt", PickupEn = "Resist environmental damage. Recharges each stage.",
                DescEn = "Take <style=cIsHealing>70%</style> less damage from <style=cIsDamage>environmental and anomaly sources</style> (falls, hazards, anything with no attacker) <style=cStack>(increases hyperbolically)</style>. At the start of each stage gain a <style=cIsHealing>barrier</style> for 20% of maximum health <style=cStack>(+20% per stack)</style>.",
                LoreEn = "It drinks the storm before the storm arrives.",
                NameRu = "Странный болт", PickupRu = "Защита от среды. Перезаряжается каждый этап.",
                DescRu = "Вы получаете на <style=cIsHealing>70%</style> меньше урона от <style=cIsDamage>среды и аномалий</style> (падение, ловушки, всё без источника) <style=cStack>(растёт гиперболически)</style>. В начале каждого этапа даёт <style=cIsHealing>барьер</style> на 20% максимального здоровья <style=cStack>(+20% за каждый)</style>.",
                LoreRu = "Он выпивает бурю раньше, чем она придёт.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Thunderberry, Key = "THUNDERBERRY", IconFile = "thunderberry.png", ModelFile = "thunderberry.zam",
                Tier = ItemTier.Tier3, Rad = 4, ColorHex = "#6f7bff", Tags = new[] { "Utility", "Damage" },
                NameEn = "Thunderberry", PickupEn = "Move much faster. Sprinting calls down lightning.",
                DescEn = "Increase <style=cIsUtility>movement speed</style> by <style=cIsUtility>25%</style> <style=cStack>(+25% per stack)</style>. While <style=cIsUtility>sprinting</style>, every 2 seconds a <style=cIsDamage>lightning bolt</style> strikes the nearest enemy within 28m for <style=cIsDamage>250% damage</style>, chaining 3 times.\n\n<style=cDeath>Radiation +4</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "The strongest wind in the Zone lives inside this berry. Run, and it runs with you.",
                NameRu = "Громоягода", PickupRu = "Намного быстрее. Бег вызывает молнии.",
                DescRu = "Увеличивает <style=cIsUtility>скорость передвижения</style> на <style=cIsUtility>25%</style> <style=cStack>(+25% за каждый)</style>. Во время <style=cIsUtility>бега</style> каждые 2 с <style=cIsDamage>молния</style> бьёт ближайшего врага в радиусе 28 м на <style=cIsDamage>250% урона</style> и перескакивает ещё 3 раза.\n\n<style=cDeath>Радиация +4</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "В этой ягоде живёт самый сильный ветер Зоны. Бежишь ты, бежит и он.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Compass, Key = "COMPASS", IconFile = "compass.png", ModelFile = "compass.zam",
                Tier = ItemTier.Tier3, Rad = 4, ColorHex = "#d9d9d9", Tags = new[] { "Utility" },
                NameEn = "Compass", PickupEn = "Gain armor. Big hits are blunted.",
                DescEn = "Gain <style=cIsHealing>30 armor</style> <style=cStack>(+30 per stack)</style>. Hits that deal more than <style=cIsHealth>20%</style> of your maximum health are reduced by <style=cIsHealing>40%</style> <style=cStack>(increases hyperbolically)</style>.\n\n<style=cDeath>Radiation +4</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "The needle never points north. It points at whatever is about to hit you hardest, and then bends it away.",
                NameRu = "Компас", PickupRu = "Больше брони. Сильные удары смягчаются.",
                DescRu = "Даёт <style=cIsHealing>30 брони</style> <style=cStack>(+30 за каждый)</style>. Удары, отнимающие больше <style=cIsHealth>20%</style> максимального здоровья, ослабляются на <style=cIsHealing>40%</style> <style=cStack>(растёт гиперболически)</style>.\n\n<style=cDeath>Радиация +4</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "Стрелка никогда не указывает на север. Она указывает на то, что вот-вот ударит сильнее всего, и отводит удар.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Hypercube, Key = "HYPERCUBE", IconFile = "hypercube.png", ModelFile = "hypercube.zam",
                Tier = ItemTier.Tier3, Rad = 4, ColorHex = "#ff5a36", Tags = new[] { "Healing", "Utility" },
                NameEn = "Hypercube", PickupEn = "Immune to burning and bleeding.",
                DescEn = "Increase <style=cIsHealing>maximum health</style> by <style=cIsHealing>15%</style> <style=cStack>(+15% per stack)</style>. <style=cIsHealing>Immune</style> to <style=cIsDamage>burn</style> and <style=cIsDamage>bleed</style> damage.\n\n<style=cDeath>Radiation +4</style> <style=cStack>(each point of net radiation: -3% attack speed, +3% skill cooldowns)</style>",
                LoreEn = "Count its corners twice and you will get different numbers. Fire and blood find nothing to hold on to.",
                NameRu = "Гиперкуб", PickupRu = "Иммунитет к горению и кровотечению.",
                DescRu = "Увеличивает <style=cIsHealing>максимальное здоровье</style> на <style=cIsHealing>15%</style> <style=cStack>(+15% за каждый)</style>. <style=cIsHealing>Иммунитет</style> к урону от <style=cIsDamage>горения</style> и <style=cIsDamage>кровотечения</style>.\n\n<style=cDeath>Радиация +4</style> <style=cStack>(каждое очко итоговой радиации: -3% скорости атаки, +3% к перезарядке умений)</style>",
                LoreRu = "Сосчитай его углы дважды, и числа не совпадут. Огню и крови не за что зацепиться.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.LiquidRock, Key = "LIQUID_ROCK", IconFile = "liquid_rock.png", ModelFile = "liquid_rock.zam",
                Tier = ItemTier.Tier3, Rad = -4, ColorHex = "#3dffb0", Tags = new[] { "Healing", "Utility" },
                NameEn = "Liquid Rock", PickupEn = "Cleanse radiation. Immune to poison.",
                DescEn = "<style=cIsHealing>Immune</style> to <style=cIsDamage>poison</style> and <style=cIsDamage>blight</style> damage. Resistance exceeding your total radiation is converted into <style=cIsHealing>+0.4 base health regeneration</style> per point (max 6 points).\n\n<style=cIsHealing>Radiation resistance 4</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "Stone that forgot to be solid. Everything harmful slides off it, including, at times, you.",
                NameRu = "Жидкий камень", PickupRu = "Очищает от радиации. Иммунитет к яду.",
                DescRu = "<style=cIsHealing>Иммунитет</style> к урону от <style=cIsDamage>яда</style> и <style=cIsDamage>порчи</style>. Сопротивление сверх вашей общей радиации превращается в <style=cIsHealing>+0.4 к базовой регенерации</style> за каждое очко (максимум 6 очков).\n\n<style=cIsHealing>Сопротивление радиации 4</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Камень, забывший быть твёрдым. Всё вредное скользит по нему, иногда и вы.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Bubblegum, Key = "BUBBLEGUM", IconFile = "bubblegum.png", ModelFile = "bubblegum.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#ff8fc7", Tags = new[] { "Utility" },
                NameEn = "Bubblegum", PickupEn = "Huge armor, but slower. Enemies that hit you get stuck.",
                DescEn = "Gain <style=cIsHealing>45 armor</style> <style=cStack>(+45 per stack)</style>. Take <style=cIsHealing>45%</style> less <style=cIsDamage>bleed damage</style> <style=cStack>(increases hyperbolically)</style>. Reduce <style=cIsUtility>movement speed</style> by <style=cDeath>12%</style> <style=cStack>(+12% per stack)</style>. Enemies that hit you are <style=cIsUtility>stuck and slowed</style> for 2 seconds.",
                LoreEn = "Chewed by something far larger than you. It remembers, and it wants everyone else to remember too.",
                NameRu = "Жвачка", PickupRu = "Огромная броня, но медленнее. Враги прилипают.",
                DescRu = "Даёт <style=cIsHealing>45 брони</style> <style=cStack>(+45 за каждый)</style>. Вы получаете на <style=cIsHealing>45%</style> меньше <style=cIsDamage>урона от кровотечения</style> <style=cStack>(растёт гиперболически)</style>. Снижает <style=cIsUtility>скорость передвижения</style> на <style=cDeath>12%</style> <style=cStack>(+12% за каждый)</style>. Враги, ударившие вас, <style=cIsUtility>прилипают и замедляются</style> на 2 с.",
                LoreRu = "Её жевало существо куда больше вас. Оно помнит и хочет, чтобы помнили и остальные.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.Firebird, Key = "FIREBIRD", IconFile = "firebird.png", ModelFile = "firebird.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#ff6a1a", Tags = new[] { "Healing", "Damage" },
                NameEn = "Firebird", PickupEn = "Heal better. Ignite enemies and feed on the flames.",
                DescEn = "Receive <style=cIsHealing>25%</style> more <style=cIsHealing>healing</style> <style=cStack>(+25% per stack)</style>. Gain <style=cIsHealing>+1.4 base health regeneration</style> <style=cStack>(+1.4 per stack)</style>. <style=cIsDamage>15%</style> <style=cStack>(+15% per stack)</style> chance on hit to <style=cIsDamage>ignite</style> for 4 seconds. Killing a burning enemy <style=cIsHealing>heals</style> you for <style=cIsHealing>4%</style> of maximum health.",
                LoreEn = "Its feathers are not on fire. Fire is simply the shape this bird takes when it is happy.",
                NameRu = "Жар-птица", PickupRu = "Лучшее лечение. Поджигает врагов и питается пламенем.",
                DescRu = "Вы получаете на <style=cIsHealing>25%</style> больше <style=cIsHealing>лечения</style> <style=cStack>(+25% за каждый)</style>. Даёт <style=cIsHealing>+1.4 к базовой регенерации</style> <style=cStack>(+1.4 за каждый)</style>. Шанс <style=cIsDamage>15%</style> <style=cStack>(+15% за каждый)</style> при попадании <style=cIsDamage>поджечь</style> цель на 4 с. Убийство горящего врага <style=cIsHealing>лечит</style> вас на <style=cIsHealing>4%</style> максимального здоровья.",
                LoreRu = "Перья не горят. Огонь для неё просто форма, которую она принимает от радости.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.BlackHole, Key = "BLACK_HOLE", IconFile = "black_hole.png", ModelFile = "black_hole.zam",
                Tier = ItemTier.Tier3, Rad = 0, ColorHex = "#8a4dff", Tags = new[] { "Utility" },
                NameEn = "Black Hole", PickupEn = "Gain armor and attack speed. Periodically drag enemies in.",
                DescEn = "Gain <style=cIsHealing>25 armor</style> <style=cStack>(+25 per stack)</style> and <style=cIsDamage>10% attack speed</style> <style=cStack>(+10% per stack)</style>. Every 10 seconds <style=cStack>(-1 second per stack, minimum 4)</style> a <style=cIsUtility>gravity pulse</style> drags enemies within 22m toward you and slows them for 1.5 seconds.",
                LoreEn = "Small enough to hold in one hand. Heavy enough that the ground leans toward it.",
                NameRu = "Чёрная дыра", PickupRu = "Больше брони и скорости атаки. Периодически стягивает врагов.",
                DescRu = "Даёт <style=cIsHealing>25 брони</style> <style=cStack>(+25 за каждый)</style> и <style=cIsDamage>10% скорости атаки</style> <style=cStack>(+10% за каждый)</style>. Каждые 10 с <style=cStack>(-1 с за каждый, минимум 4)</style> <style=cIsUtility>гравитационный импульс</style> стягивает врагов в радиусе 22 м к вам и замедляет их на 1.5 с.",
                LoreRu = "Помещается в ладони. Тяжёлая настолько, что земля клонится к ней.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.WeirdWater, Key = "WEIRD_WATER", IconFile = "weird_water.png", ModelFile = "weird_water.zam",
                Tier = ItemTier.Lunar, Rad = -3, ColorHex = "#3aa7ff", Tags = new[] { "Healing" },
                NameEn = "Weird Water", PickupEn = "Tougher and resistant to radiation, but permanently tipsy.",
                DescEn = "Increase <style=cIsHealing>maximum health</style> by <style=cIsHealing>15%</style> <style=cStack>(+15% per stack)</style>. <style=cDeath>You are always drunk</style>: reduce <style=cIsDamage>attack speed</style> by <style=cDeath>12%</style> <style=cStack>(+12% per stack)</style> and stumble (slowed for 2 seconds) every 30 seconds.\n\n<style=cIsHealing>Radiation resistance 3</style> <style=cStack>(cancels radiation from other artifacts)</style>",
                LoreEn = "You cannot drink it. It simply decides, once in a while, that you have had enough.",
                NameRu = "Странная вода", PickupRu = "Крепче и устойчивее к радиации, но вечно навеселе.",
                DescRu = "Увеличивает <style=cIsHealing>максимальное здоровье</style> на <style=cIsHealing>15%</style> <style=cStack>(+15% за каждый)</style>. <style=cDeath>Вы всегда пьяны</style>: снижает <style=cIsDamage>скорость атаки</style> на <style=cDeath>12%</style> <style=cStack>(+12% за каждый)</style>, а каждые 30 с вы спотыкаетесь (замедление на 2 с).\n\n<style=cIsHealing>Сопротивление радиации 3</style> <style=cStack>(гасит радиацию других артефактов)</style>",
                LoreRu = "Её нельзя выпить. Она просто время от времени решает, что с вас хватит.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.WeirdNut, Key = "WEIRD_NUT", IconFile = "weird_nut.png", ModelFile = "weird_nut.zam",
                Tier = ItemTier.Lunar, Rad = 0, ColorHex = "#b0b86a", Tags = new[] { "Utility" },
                NameEn = "Weird Nut", PickupEn = "Immune to bleeding and armored, but healing is weaker.",
                DescEn = "<style=cIsHealing>Immune</style> to <style=cIsDamage>bleed</style> damage. Gain <style=cIsHealing>12 armor</style> <style=cStack>(+12 per stack)</style>. <style=cDeath>Reduce all healing received by 35%</style> <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "It seals every wound shut. The trouble is that it seals shut the medicine too.",
                NameRu = "Странная гайка", PickupRu = "Иммунитет к кровотечению и броня, но лечение слабее.",
                DescRu = "<style=cIsHealing>Иммунитет</style> к урону от <style=cIsDamage>кровотечения</style>. Даёт <style=cIsHealing>12 брони</style> <style=cStack>(+12 за каждый)</style>. <style=cDeath>Всё получаемое лечение снижено на 35%</style> <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "Она запечатывает любую рану. Беда в том, что заодно запечатывает и лекарство.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.EyeOfStorm, Key = "EYE_OF_STORM", IconFile = "eye_of_storm.png", ModelFile = "eye_of_storm.zam",
                Tier = ItemTier.Lunar, Rad = 0, ColorHex = "#9be7ff", Tags = new[] { "Utility" },
                NameEn = "Eye of the Storm", PickupEn = "Fast and immune to burning and poison, but fragile.",
                DescEn = "Increase <style=cIsUtility>movement speed</style> by <style=cIsUtility>20%</style> <style=cStack>(+20% per stack)</style> and <style=cIsUtility>jump height</style> by <style=cIsUtility>10%</style> <style=cStack>(+10% per stack)</style>. <style=cIsHealing>Immune</style> to <style=cIsDamage>burn</style>, <style=cIsDamage>poison</style> and <style=cIsDamage>blight</style> damage. <style=cDeath>Reduce maximum health by 15%</style> <style=cStack>(increases hyperbolically)</style>.",
                LoreEn = "Everything around it howls. Inside, it is perfectly still, and so thin that you can see through yourself.",
                NameRu = "Глаз бури", PickupRu = "Быстрый и неуязвим для огня и яда, но хрупкий.",
                DescRu = "Увеличивает <style=cIsUtility>скорость передвижения</style> на <style=cIsUtility>20%</style> <style=cStack>(+20% за каждый)</style> и <style=cIsUtility>высоту прыжка</style> на <style=cIsUtility>10%</style> <style=cStack>(+10% за каждый)</style>. <style=cIsHealing>Иммунитет</style> к урону от <style=cIsDamage>горения</style>, <style=cIsDamage>яда</style> и <style=cIsDamage>порчи</style>. <style=cDeath>Снижает максимальное здоровье на 15%</style> <style=cStack>(растёт гиперболически)</style>.",
                LoreRu = "Вокруг всё воет. Внутри абсолютная тишина, и ты так тонок, что видишь сквозь себя.",
            },
            new ItemSpec
            {
                Id = ZoneItemId.HeartOfChornobyl, Key = "HEART_OF_CHORNOBYL", IconFile = "heart_of_chornobyl.png", ModelFile = "heart_of_chornobyl.zam",
                Tier = ItemTier.Lunar, Rad = 0, ColorHex = "#8cff3a", Tags = new[] { "Damage" },
                NameEn = "Heart of Chornobyl", PickupEn = "Radiation is amplified, and so is your damage.",
                DescEn = "<style=cDeath>Amplifies your radiation</style>: net radiation is multiplied by <style=cDeath>2</style> <style=cStack>(+1 per stack)</style>. Gain <style=cIsDamage>3% damage</style> per point of net radiation (max 150%).",
                LoreEn = "It does not give power. It simply stops hiding what the Zone has already done to you.",
                NameRu = "Сердце Чернобыля", PickupRu = "Радиация усиливается, и ваш урон тоже.",
                DescRu = "<style=cDeath>Усиливает вашу радиацию</style>: итоговая радиация умножается на <style=cDeath>2</style> <style=cStack>(+1 за каждый)</style>. Даёт <style=cIsDamage>3% урона</style> за каждое очко итоговой радиации (максимум 150%).",
                LoreRu = "Оно не даёт силу. Оно лишь перестаёт скрывать то, что Зона уже с вами сделала.",
            },
        };
    }
}
