/*
 * Defines the test items the other test files build on: a sword with affixes, a potion stack and a
 * stack derived from AffixableItemAccumulation.
 */
using EQ_Item;

namespace EQ_Item.Tests
{
    // The smallest subclasses a caller of the library writes.
    class Sword : AffixableItem
    {
        public Sword() : base("SwordProto") { }
        public override string Description => "A sword";
        public void Rename(string name) => SetName(name);
        public override void CalculateBonuses()
        {
            var bonus = new BonusModule();
            // Each prefix adds a fixed 1 and each suffix a percent 1 under its own name, so
            // repeated affixes add up.
            foreach (var prefix in prefixesMacroNames) bonus.InsertFixedBonus(prefix, 1);
            foreach (var suffix in suffixesMacroNames) bonus.InsertPercentBonus(suffix, 1);
            Bonus = bonus;
        }
        protected override string TranslatePropertiesToGODL()
        {
            // Base lines come first, keeping PROTOTYPE_NAME ahead of the affix lines, with every
            // prefix written before any suffix.
            var text = base.TranslatePropertiesToGODL();
            foreach (var prefix in prefixesMacroNames) text += "\t\tPREFIX " + prefix + "\n";
            foreach (var suffix in suffixesMacroNames) text += "\t\tSUFFIX " + suffix + "\n";
            return text;
        }
    }

    class Potion : ItemAccumulation
    {
        public Potion(int quantity, int maxQuantity = int.MaxValue) : base("PotionProto", quantity, maxQuantity) { }
        public override string Description => "A potion";
    }

#pragma warning disable CS0612
    /// <summary>
    /// CS0612 warns on use of something marked Obsolete, and it is turned off around OldStack
    /// because its base type carries that mark.
    /// </summary>
    class OldStack : AffixableItemAccumulation
    {
        public OldStack() : base("OldProto") { }
        public override string Description => "An old stack";
    }
#pragma warning restore CS0612
}
