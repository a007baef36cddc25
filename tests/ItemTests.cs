/*
 * Checks an item's name and its GODL text: Name and ToString give null until a name is set, and
 * ToGODL wraps the prototype name in ITEM, BEGIN and END lines.
 */
using Xunit;

namespace EQ_Item.Tests
{
    public class ItemTests
    {
        [Fact]
        public void NameIsNullUntilSetName()
        {
            var sword = new Sword();
            Assert.Null(sword.Name);
            Assert.Null(sword.ToString());

            sword.Rename("Blade of Dawn");

            Assert.Equal("Blade of Dawn", sword.Name);
            Assert.Equal("Blade of Dawn", sword.ToString());
        }

        [Fact]
        public void ToGODLWritesThePrototypeName()
        {
            Assert.Equal("ITEM\n\tBEGIN\n\t\tPROTOTYPE_NAME PotionProto\n\tEND\n", new Potion(1).ToGODL());
            Assert.Equal("ITEM\n\tBEGIN\n\t\tPROTOTYPE_NAME OldProto\n\tEND\n", new OldStack().ToGODL());
        }

        [Fact]
        public void OverriddenPropertiesFollowThePrototypeName()
        {
            var sword = new Sword();
            sword.AddPrefix("Sharp");
            sword.AddSuffix("OfFire");

            // A subclass's extra property lines come after PROTOTYPE_NAME and before END.
            Assert.Equal("ITEM\n\tBEGIN\n\t\tPROTOTYPE_NAME SwordProto\n\t\tPREFIX Sharp\n\t\tSUFFIX OfFire\n\tEND\n",
                sword.ToGODL());
        }
    }
}
