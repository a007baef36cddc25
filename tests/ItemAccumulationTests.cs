/*
 * Checks how a stack's quantity is bounded by its cap. Construction clamps the starting quantity,
 * increases hand back the overflow, decreases remove no more than is held, and moving one stack
 * into another leaves whatever does not fit in the source.
 */
using Xunit;

namespace EQ_Item.Tests
{
    public class ItemAccumulationTests
    {
        [Fact]
        public void StartingQuantityIsClampedToTheCapAndNegativeIgnored()
        {
            Assert.Equal(100, new Potion(120, 100).Quantity);
            Assert.Equal(40, new Potion(40, 100).Quantity);
            // A negative starting quantity leaves the stack empty.
            Assert.True(new Potion(-5, 100).IsEmpty);
        }

        [Fact]
        public void IncreaseReturnsWhatOverflowsTheCap()
        {
            var potion = new Potion(90, 100);
            Assert.Equal(0, potion.IncreaseQuantity(5));
            // After the first call the stack holds 95; adding 20 would give 115, so it stops at
            // 100 and returns 15.
            Assert.Equal(15, potion.IncreaseQuantity(20));
            Assert.Equal(100, potion.Quantity);
            Assert.Equal(0, potion.IncreaseQuantity(-3));
            Assert.Equal(100, potion.Quantity);

            var uncapped = new Potion(10);
            // With the default cap of int.MaxValue, 10 + int.MaxValue does not wrap around: the
            // stack stops at the cap and returns the 10 over it.
            Assert.Equal(10, uncapped.IncreaseQuantity(int.MaxValue));
            Assert.Equal(int.MaxValue, uncapped.Quantity);
        }

        [Fact]
        public void DecreaseRemovesAtMostWhatIsHeld()
        {
            var potion = new Potion(10, 100);
            Assert.Equal(0, potion.DecreaseQuantity(-2, out var isEmpty));
            Assert.False(isEmpty);
            Assert.Equal(6, potion.DecreaseQuantity(6, out isEmpty));
            Assert.False(isEmpty);
            Assert.True(potion.Contains(4));
            // Contains(n) holds while at least n remain: with 4 left, 4 passes and 5 fails.
            Assert.False(potion.Contains(5));
            // Asking for 7 with 4 held removes and returns 4, and reports the stack as empty.
            Assert.Equal(4, potion.DecreaseQuantity(7, out isEmpty));
            Assert.True(isEmpty);
            Assert.True(potion.IsEmpty);
            Assert.Equal(0, potion.DecreaseQuantity(-2, out isEmpty));
            Assert.True(isEmpty);
        }

        [Fact]
        public void MovingAStackLeavesWhatDoesNotFitInTheSource()
        {
            var target = new Potion(80, 100);
            var source = new Potion(30, 100);
            Assert.Equal(10, target.IncreaseQuantity(source));
            Assert.Equal(100, target.Quantity);
            Assert.Equal(10, source.Quantity);

            var small = new Potion(5, 100);
            var rest = new Potion(50, 100);
            Assert.Equal(0, rest.IncreaseQuantity(small));
            Assert.Equal(55, rest.Quantity);
            Assert.True(small.IsEmpty);
        }
    }
}
