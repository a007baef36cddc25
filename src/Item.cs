using System;

namespace EQ_Item
{
    /// <summary>
    /// Represents an Item for the game.
    /// </summary>
    public abstract class Item
    {
        /// <summary>
        /// Creates a new Item.
        /// </summary>
        /// <param name="itemPrototypeMacroName">Name of this Item (Wand Item, Spear Item, Breastplate Item, Jewel Item, etc).</param>
        public Item(string itemPrototypeMacroName) 
        {
            // The prototype name is stored unchecked and is written verbatim into the GODL output.
            this.itemPrototypeMacroName = itemPrototypeMacroName;
        }
        /// <summary>
        /// Description of Item.
        /// </summary>
        public abstract String Description 
        { 
            get;
        }
        public String Name
        {
            get
            {
                // The name stays null until a subclass calls SetName, so ToString can return null.
                return displayName;
            }
        }
        public override string ToString()
        {
 	        return Name;
        }
        /// <summary>
        /// Parses the Items into GODL/Java format.
        /// </summary>
        /// <returns>GODL/Java format string.</returns>
        public string ToGODL()
        {
            // The output is an ITEM block, and properties start on a line indented by two tabs.
            // Overrides must end each property with a newline, because END follows directly after
            // the last one.
            return "ITEM\n\tBEGIN\n\t\t" + TranslatePropertiesToGODL() + "\tEND\n";
        }
        /// <summary>
        /// Translates all Item GODL properties.
        /// </summary>
        /// <returns>GODL properties text.</returns>
        protected virtual string TranslatePropertiesToGODL()
        {
            // Subclasses that override this should include the base result, or the PROTOTYPE_NAME
            // line is lost.
            return "PROTOTYPE_NAME " + itemPrototypeMacroName + "\n";
        }
        /// <summary>
        /// Custom Item name to be displayed as an in-game item name.
        /// </summary>
        /// <param name="displayName">Name text.</param>
        protected void SetName(string displayName)
        {
            this.displayName = displayName;
        }
        protected string displayName;
        protected string description;
        protected string itemPrototypeMacroName;
    }
}
