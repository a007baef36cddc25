/*
 * Abstract, obsolete-marked Item subtype that adds nothing beyond Item's constructor.
 */
using System;

namespace EQ_Item
{
    [Obsolete]
    public abstract class AffixableItemAccumulation : Item
    {
        /// <summary>
        /// Item stores this name and writes it as PROTOTYPE_NAME in ToGODL output.
        /// </summary>
        public AffixableItemAccumulation(string itemPrototypeMacroName)
            : base(itemPrototypeMacroName)
        {
        }
    }
}
