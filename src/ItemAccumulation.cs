using System;
using System.Linq;

namespace EQ_Item
{
    /// <summary>
    /// Represents an item that can be accumulated.
    /// </summary>
    public abstract class ItemAccumulation : Item
    {
        /// <summary>
        /// MaxQuantity is set once in the constructor and is the cap that IncreaseQuantity clamps
        /// to.
        /// </summary>
        protected int MaxQuantity;
        /// <summary>
        /// Gets the quantity.
        /// </summary>
        public int Quantity 
        { 
            get; 
            protected set; 
        }
        /// <summary>
        /// Creates a new ItemAccumulation.
        /// </summary>
        /// <param name="itemPrototypeMacroName">Name of ItemAccumulation.</param>
        /// <param name="quantity">Initial quantity.</param>
        /// <param name="maxQuantity">Maximum quantity capable of holding.</param>
        public ItemAccumulation(string itemPrototypeMacroName, int quantity = 0, int maxQuantity = Int32.MaxValue)
            : base(itemPrototypeMacroName)
        {
            MaxQuantity = maxQuantity;
            // Quantity is zeroed and then raised through IncreaseQuantity, so a starting quantity
            // above the cap is clamped and a negative one is ignored. With quantity 120 and max
            // 100, the item starts at 100.
            Quantity = 0;
            IncreaseQuantity(quantity);
        }
        /// <summary>
        /// Gets value indicating if was emptied.
        /// </summary>
        public bool IsEmpty 
        { 
            get
            {
                return Quantity == 0;
            } 
        }
        /// <summary>
        /// Adds a specified ItemAccumulation's quantity to this instance quantity.
        /// </summary>
        /// <param name="accumulation">ItemAccumulation to take quantity from.</param>
        /// <returns>Excedeed quantity resulting from operation. 0 if non-surplus.</returns>
        public int IncreaseQuantity(ItemAccumulation accumulation)
        {
            bool isEmpty;
            // The amount that did not fit is left in the source stack. Moving 30 into a stack with
            // room for 20 returns 10, and the source keeps 10.
            int result = IncreaseQuantity(accumulation.Quantity);
            // The isEmpty result is not used here; callers can check accumulation.IsEmpty
            // afterwards.
            accumulation.DecreaseQuantity(accumulation.Quantity - result, out isEmpty);
            return result;
        }
        /// <summary>
        /// Adds a specified quantity to the quantity of this instance.
        /// </summary>
        /// <param name="n">Quantity to add.</param>
        /// <returns>Excedeed quantity resulting from operation. 0 if non-surplus.</returns>
        public int IncreaseQuantity(int n)
        {
            // Negative amounts are ignored and report no overflow.
            if (n < 0) return 0;
            // The sum is taken as a long so that it cannot wrap past Int32.MaxValue.
            long total = (long)Quantity + n;
            if(total > MaxQuantity)
            {
                int result = (int)(total - MaxQuantity);
                Quantity = MaxQuantity;
                return result;
            }
            Quantity = (int)total;
            return 0;
        }
        /// <summary>
        /// Decreases the number of quantify in this instance
        /// </summary>
        /// <param name="n">Decrement quantity.</param>
        /// <param name="isEmpty">Gets value indicating if emptied after subtracting.</param>
        /// <returns>The real quantity removed.</returns>
        public int DecreaseQuantity(int n, out bool isEmpty)
        {
            if (n < 0)
            {
                isEmpty = Quantity == 0;
                return 0;
            }
            // Removing more than is held only empties the stack: asking for 7 from 4 removes 4 and
            // returns 4.
            int result = Contains(n) ? n : Quantity;
            Quantity -= result;
            isEmpty = Quantity == 0;
            return result;
        }
        /// <summary>
        /// Determines if this item contains a quantity equal or greater than a specified number.
        /// </summary>
        /// <param name="n">Number to compare with quantity.</param>
        /// <returns>True if greater than equal, false if not.</returns>
        public bool Contains(int n)
        {
            return Quantity >= n;
        }
    }
}
