using System;
using System.Collections.Generic;

namespace EQ_Item
{
    /// <summary>
    /// Represents an Item capable of storing affixes.
    /// </summary>
    public abstract class AffixableItem : Item
    {
        /// <summary>
        /// Creates a new Affixable Item.
        /// </summary>
        /// <param name="itemPrototypeMacroName">GODL prototype_name of item (EQ data)</param>
        public AffixableItem(string itemPrototypeMacroName)
            : base(itemPrototypeMacroName)
        {
            // Both name lists start empty and are only appended to, so adding the same prefix or
            // suffix twice keeps both entries in order.
            prefixesMacroNames = new List<string>();
            suffixesMacroNames = new List<string>();
            // Bonus starts as an empty module; CalculateBonuses in a subclass may replace it
            // through the protected setter.
            Bonus = new BonusModule();
        }
        /// <summary>
        /// Adds a prefix into this Item.
        /// </summary>
        /// <param name="prefix">Name of Prefix.</param>
        public virtual void AddPrefix(string prefix) 
        {
            // The name is stored as given; null and duplicates are not rejected here.
            prefixesMacroNames.Add(prefix);
        }
        /// <summary>
        /// Adds a suffix into this Item.
        /// </summary>
        /// <param name="suffix">Name of Suffix.</param>
        public virtual void AddSuffix(string suffix)
        {
            suffixesMacroNames.Add(suffix);
        }
        /// <summary>
        /// Prefix of this Item.
        /// </summary>
        public String Prefix 
        { 
            // Prefix and Suffix are set only by subclasses, so they stay null until a subclass
            // assigns them.
            get; 
            protected set; 
        }
        /// <summary>
        /// Suffix of this item.
        /// </summary>
        public String Suffix 
        { 
            get; 
            protected set; 
        }
        /// <summary>
        /// Bonuses contained in this Item.
        /// </summary>
        public BonusModule Bonus 
        { 
            get; 
            protected set; 
        }
        /// <summary>
        /// These lists hold the added affix names, while Prefix and Suffix hold whatever single
        /// value a subclass derives from them.
        /// </summary>
        protected List<string> prefixesMacroNames;
        protected List<string> suffixesMacroNames;
        /// <summary>
        /// Calculates the Bonus property to contain all bonuses containted in this Item.
        /// </summary>
        public abstract void CalculateBonuses();
    }
}
