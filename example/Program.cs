/*
 * Shows two uses of the item library: a wand whose bonuses are built from its affixes and printed
 * per name, and one stack of arrows moved into another with the overflow reported.
 */
using System;
using EQ_Item;

var wand = new Wand("Wand of Sparks");
wand.AddPrefix("Arcane");
wand.AddSuffix("OfFlame");
wand.CalculateBonuses();
Console.WriteLine(wand.Name);
foreach (var key in wand.Bonus.Keys)
{
    // A name can hold both a fixed and a percent part, so both lines may print; here Magic gives
    // +8 (5 from Arcane's affix, 3 from OfFlame's), Arcane +10% and OfFlame +2.
    if (wand.Bonus.TryGetFixedBonus(key, out var fixedValue)) Console.WriteLine($"{key} +{fixedValue}");
    if (wand.Bonus.TryGetPercentBonus(key, out var percentValue)) Console.WriteLine($"{key} +{percentValue}%");
}
Console.Write(wand.ToGODL());

var bag = new Arrows(80);
var quiver = new Arrows(30);
// The bag fills to its cap of 100 by taking 20, so the quiver keeps 10 and 10 is returned.
int left = bag.IncreaseQuantity(quiver);
Console.WriteLine($"bag {bag.Quantity}, quiver {quiver.Quantity}, left over {left}");

// A caller's item with affixes: each affix gives its own bonus, summed with +.
class Wand : AffixableItem
{
    public Wand(string name) : base("WandProto") { SetName(name); }
    public override string Description => "A magic wand";
    public override void CalculateBonuses()
    {
        var sum = new BonusModule();
        foreach (var prefix in prefixesMacroNames)
        {
            var affix = new BonusModule();
            affix.InsertFixedBonus("Magic", 5);
            affix.InsertPercentBonus(prefix, 10);
            // + builds a new module, so += rebinds sum and leaves affix untouched.
            sum += affix;
        }
        foreach (var suffix in suffixesMacroNames)
        {
            var affix = new BonusModule();
            affix.InsertFixedBonus("Magic", 3);
            affix.InsertFixedBonus(suffix, 2);
            sum += affix;
        }
        Bonus = sum;
    }
}

// A caller's stack, holding at most 100.
class Arrows : ItemAccumulation
{
    public Arrows(int quantity) : base("ArrowProto", quantity, 100) { }
    public override string Description => "A bundle of arrows";
}
