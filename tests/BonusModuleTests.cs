/*
 * Pins down BonusModule's rules. Each name holds a fixed and a percent value kept apart, and
 * repeated inserts add up. Looking up a missing part gives false and null. Contains reports which
 * parts exist. + makes a new summed module without touching either operand, and Keys lists each
 * name once, in order of first insertion.
 */
using Xunit;

namespace EQ_Item.Tests
{
    public class BonusModuleTests
    {
        [Fact]
        public void InsertsSumPerNameAndKeepFixedAndPercentApart()
        {
            var module = new BonusModule();
            module.InsertFixedBonus("Attack", 5);
            module.InsertPercentBonus("Defense", 10);
            // A second fixed insert under Attack adds to the first, 5 + 3 = 8, while the percent
            // insert next to it fills Attack's separate percent slot.
            module.InsertFixedBonus("Attack", 3);
            module.InsertPercentBonus("Attack", 15);

            Assert.True(module.TryGetFixedBonus("Attack", out var attackFixed));
            Assert.Equal(8f, attackFixed);
            Assert.True(module.TryGetBonus("Attack", out var fixedValue, out var percentValue));
            Assert.Equal(8f, fixedValue);
            Assert.Equal(15f, percentValue);
            Assert.True(module.TryGetPercentBonus("Defense", out var defense));
            Assert.Equal(10f, defense);
            // Attack appears once although it was inserted three times, and it stays ahead of
            // Defense because it was inserted first.
            Assert.Equal(new[] { "Attack", "Defense" }, module.Keys);
        }

        [Fact]
        public void LookupsOfAMissingBonusGiveFalseAndNull()
        {
            var module = new BonusModule();
            module.InsertPercentBonus("Defense", 10);

            Assert.False(module.TryGetFixedBonus("Defense", out var fixedValue));
            Assert.Null(fixedValue);
            Assert.False(module.TryGetPercentBonus("Speed", out var percentValue));
            Assert.Null(percentValue);
            // TryGetBonus is true when either part exists, and the missing fixed part comes back
            // null.
            Assert.True(module.TryGetBonus("Defense", out fixedValue, out percentValue));
            Assert.Null(fixedValue);
            Assert.Equal(10f, percentValue);
            // With neither part present, it is false and both outputs are null.
            Assert.False(module.TryGetBonus("Speed", out fixedValue, out percentValue));
            Assert.Null(fixedValue);
            Assert.Null(percentValue);
        }

        [Fact]
        public void ContainsTellsTheBonusType()
        {
            var module = new BonusModule();
            module.InsertFixedBonus("Attack", 1);
            module.InsertPercentBonus("Defense", 1);
            module.InsertFixedBonus("Speed", 1);
            module.InsertPercentBonus("Speed", 1);

            Assert.True(module.Contains("Attack", out var type));
            Assert.Equal(BonusType.Fixed, type);
            Assert.True(module.Contains("Defense", out type));
            Assert.Equal(BonusType.Percent, type);
            // Speed has both parts, so its type is Both rather than either single kind.
            Assert.True(module.Contains("Speed", out type));
            Assert.Equal(BonusType.Both, type);
            Assert.False(module.Contains("Magic", out type));
            Assert.Equal(BonusType.NotPresent, type);
            // The one-argument overload answers only whether either part exists.
            Assert.True(module.Contains("Defense"));
            Assert.False(module.Contains("Magic"));
        }

        [Fact]
        public void PlusSumsIntoANewModuleLeftNamesFirst()
        {
            var a = new BonusModule();
            a.InsertFixedBonus("Attack", 5);
            a.InsertPercentBonus("Defense", 10);
            var b = new BonusModule();
            b.InsertFixedBonus("Magic", 2);
            b.InsertFixedBonus("Attack", 3);
            b.InsertPercentBonus("Attack", 4);

            var sum = a + b;

            // Names from a come first in their order, followed by names that are new in b; Attack,
            // which is in both, keeps a's place.
            Assert.Equal(new[] { "Attack", "Defense", "Magic" }, sum.Keys);
            Assert.True(sum.TryGetBonus("Attack", out var fixedValue, out var percentValue));
            // Attack's fixed parts add, 5 + 3 = 8, while its percent 4 comes from b alone because
            // a had none.
            Assert.Equal(8f, fixedValue);
            Assert.Equal(4f, percentValue);
            Assert.True(sum.TryGetPercentBonus("Defense", out var defense));
            Assert.Equal(10f, defense);
            Assert.True(sum.TryGetFixedBonus("Magic", out var magic));
            Assert.Equal(2f, magic);

            Assert.True(a.TryGetFixedBonus("Attack", out var attackInA));
            Assert.Equal(5f, attackInA);
            // Summing did not copy b's percent Attack into a, and b keeps its own key order.
            Assert.False(a.ContainsPercent("Attack"));
            Assert.Equal(new[] { "Attack", "Defense" }, a.Keys);
            Assert.True(b.TryGetFixedBonus("Attack", out var attackInB));
            Assert.Equal(3f, attackInB);
            Assert.Equal(new[] { "Magic", "Attack" }, b.Keys);
        }
    }
}
