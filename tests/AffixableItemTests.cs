/*
 * Checks that a sword's affix lists keep their order and repeats, and that CalculateBonuses puts a
 * new bonus module in place of the old one.
 */
using Xunit;

namespace EQ_Item.Tests
{
    public class AffixableItemTests
    {
        [Fact]
        public void AffixesKeepOrderAndRepeatsAndCalculateBonusesReplacesBonus()
        {
            var sword = new Sword();
            var initial = sword.Bonus;
            Assert.Empty(initial.Keys);

            sword.AddPrefix("Sharp");
            sword.AddPrefix("Heavy");
            sword.AddPrefix("Sharp");
            sword.AddSuffix("OfFire");
            sword.CalculateBonuses();

            Assert.Contains("PREFIX Sharp\n\t\tPREFIX Heavy\n\t\tPREFIX Sharp\n\t\tSUFFIX OfFire\n", sword.ToGODL());
            Assert.NotSame(initial, sword.Bonus);
            // The module read before CalculateBonuses stays empty, because it was replaced rather
            // than changed.
            Assert.Empty(initial.Keys);
            // Each name appears once in Keys: the repeated Sharp prefix adds its fixed 1 twice,
            // giving 2.
            Assert.Equal(new[] { "Sharp", "Heavy", "OfFire" }, sword.Bonus.Keys);
            Assert.True(sword.Bonus.TryGetFixedBonus("Sharp", out var sharp));
            Assert.Equal(2f, sharp);
            Assert.True(sword.Bonus.Contains("OfFire", out var type));
            Assert.Equal(BonusType.Percent, type);
        }
    }
}
